// Plays the engine's part for src/: builds the scene, runs it as the Android player at 60 frames a
// second with the selection screen as level 1, passes on the clicks and the back key, and prints
// what the screen shows after each action.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const float frame = 1f / 60;

	// A helicopter and the selection screen, with the fields set as the scene's inspector would.
	public static (excavatorselectionscript, heliBigFan, heliSmallFan) BuildScene()
	{
		Host.Clear();
		Application.platform = RuntimePlatform.Android;
		Application.LoadLevel(1);
		heliBigFan bigFan = new GameObject("bigFan").AddComponent<heliBigFan>();
		heliSmallFan smallFan = new GameObject("smallFan").AddComponent<heliSmallFan>();
		excavatorselectionscript screen = new GameObject("screen").AddComponent<excavatorselectionscript>();
		screen.Lock = new GameObject("Lock");
		screen.Price = new GameObject("Price");
		screen.green = new GameObject("green");
		screen.white = new GameObject("white");
		screen.yellow = new GameObject("yellow");
		screen.red = new GameObject("red");
		screen.gray = new GameObject("gray");
		screen.whiteYellow = new GameObject("whiteYellow");
		screen.PopUp = new GameObject("PopUp");
		screen.PopUp.transform.localScale = new Vector3(0, 0, 0);
		screen.infoBars = Enumerable.Range(0, 6).Select(i => new Image()).ToArray();
		screen.prices = new Text();
		screen.Cash = new Text();
		return (screen, bigFan, smallFan);
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Host.Frame(frame);
	}

	public static int Main(string[] args)
	{
		int cash;
		if (args.Length == 0 || !int.TryParse(args[0], out cash))
		{
			Console.Error.WriteLine("usage: CASH [left|right|select|back|wait]...");
			return 1;
		}
		var (screen, bigFan, smallFan) = BuildScene();
		PlayerPrefs.SetInt("myCash", cash);
		Frames(1);
		foreach (string action in args.Skip(1))
		{
			switch (action)
			{
				case "left": screen.btnLeft(); break;
				case "right": screen.btnRight(); break;
				case "select": screen.btnSelect(); break;
				case "back": Host.ReleaseKey(KeyCode.Escape); break;
				case "wait": break;
				default: Console.Error.WriteLine("unknown action " + action); return 1;
			}
			Frames(action == "wait" ? 60 : 1);
			GameObject[] models = { screen.green, screen.white, screen.yellow, screen.red, screen.gray, screen.whiteYellow };
			Console.WriteLine("{0}: cash {1}, model {2}, locked {3}, price {4} '{5}', bars {6}, popup {7}, robot {8}, level {9}, rotors {10} {11}",
				action, screen.Cash.text, string.Join("+", models.Where(m => m.activeSelf).Select(m => m.name)),
				screen.Lock.activeSelf, screen.Price.activeSelf, screen.prices.text,
				string.Join(" ", screen.infoBars.Select(b => b.fillAmount)), screen.PopUp.transform.localScale.x,
				excavatorselectionscript.robot, Application.loadedLevel,
				bigFan.transform.localEulerAngles.y, smallFan.transform.localEulerAngles.x);
		}
		return 0;
	}
}
