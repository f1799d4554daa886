/*
 * Tests the selection screen and the rotors through Program's scene: each test builds it, sets
 * saved cash, steps 1/60 s frames through Host, and asserts on the screen's objects, the static
 * robot and the loaded level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the engine stand-in's state is static.
public class ScriptTests
{
	/// <summary>
	/// Cash is saved after BuildScene because its Host.Clear empties PlayerPrefs; the one frame
	/// runs Start and Update, so the screen reflects that cash.
	/// </summary>
	static excavatorselectionscript Open(int cash)
	{
		excavatorselectionscript screen = Program.BuildScene().Item1;
		PlayerPrefs.SetInt("myCash", cash);
		Program.Frames(1);
		return screen;
	}

	/// <summary>
	/// Passes only if exactly one of the six models is active, numbered from green as 1, and robot
	/// holds that same number.
	/// </summary>
	static void AssertShown(excavatorselectionscript screen, int machine)
	{
		GameObject[] models = { screen.green, screen.white, screen.yellow, screen.red, screen.gray, screen.whiteYellow };
		Assert.Equal(new[] { machine }, Enumerable.Range(1, 6).Where(n => models[n - 1].activeSelf));
		Assert.Equal(machine, excavatorselectionscript.robot);
	}

	[Fact]
	public void RotorsTurnEachFrame()
	{
		var (screen, bigFan, smallFan) = Program.BuildScene();
		Program.Frames(3);
		// Three frames giving 30 and 27 means the test expects 10 and 9 degrees per frame.
		Assert.Equal(30, bigFan.transform.localEulerAngles.y);
		Assert.Equal(27, smallFan.transform.localEulerAngles.x);
	}

	[Fact]
	public void ScreenOpensOnFreeMachineOne()
	{
		excavatorselectionscript screen = Open(1234);
		Assert.Equal("1234", screen.Cash.text);
		AssertShown(screen, 1);
		Assert.False(screen.Lock.activeSelf);
		Assert.False(screen.Price.activeSelf);
		Assert.Equal(new[] { 0.3f, 0.1f, 0.2f, 0.35f, 0.3f, 0.2f }, screen.infoBars.Select(b => b.fillAmount));
	}

	[Fact]
	public void ArrowsBrowseWithinOneToSix()
	{
		excavatorselectionscript screen = Open(0);
		// The repeated 6 and 1 check that a press past either end keeps the same machine.
		foreach (int machine in new[] { 2, 3, 4, 5, 6, 6 })
		{
			screen.btnRight();
			Program.Frames(1);
			AssertShown(screen, machine);
		}
		foreach (int machine in new[] { 5, 4, 3, 2, 1, 1 })
		{
			screen.btnLeft();
			Program.Frames(1);
			AssertShown(screen, machine);
		}
	}

	[Fact]
	public void MachineOpensWhenSavedCashReachesPrice()
	{
		excavatorselectionscript screen = Open(299);
		screen.btnRight();
		Program.Frames(1);
		Assert.True(screen.Lock.activeSelf);
		Assert.Equal("300 $", screen.prices.text);
		// No button is pressed here, so the test expects the lock to follow saved cash within one
		// frame.
		PlayerPrefs.SetInt("myCash", 300);
		Program.Frames(1);
		Assert.False(screen.Lock.activeSelf);
		Assert.False(screen.Price.activeSelf);
	}

	[Fact]
	public void SelectLoadsNextLevelOrShowsPopupThatBlocksArrows()
	{
		excavatorselectionscript screen = Open(299);
		screen.btnRight();
		Program.Frames(1);
		screen.btnSelect();
		Program.Frames(30);
		Assert.Equal(1, screen.PopUp.transform.localScale.x);
		Assert.Equal(1, screen.PopUp.transform.localScale.y);
		// This press must be ignored while the popup is up; the 60 frames after it leave time for
		// the popup to close, so the next press moves on to machine 3.
		screen.btnRight();
		Program.Frames(60);
		AssertShown(screen, 2);
		screen.btnRight();
		Program.Frames(30);
		AssertShown(screen, 3);
		Assert.Equal(0, screen.PopUp.transform.localScale.x);
		Assert.Equal(1, Application.loadedLevel);
		PlayerPrefs.SetInt("myCash", 1000);
		Program.Frames(1);
		screen.btnSelect();
		Program.Frames(1);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(3, excavatorselectionscript.robot);
	}

	[Fact]
	public void BackKeyLoadsLevelBeforeOnAndroidOnly()
	{
		Open(0);
		Host.ReleaseKey(KeyCode.Escape);
		Program.Frames(2);
		// BuildScene loaded level 1, so 0 here means the back key went one level back.
		Assert.Equal(0, Application.loadedLevel);
		Application.platform = RuntimePlatform.LinuxPlayer;
		Host.ReleaseKey(KeyCode.Escape);
		Program.Frames(1);
		Assert.Equal(0, Application.loadedLevel);
	}
}
