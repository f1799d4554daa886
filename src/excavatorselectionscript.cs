/*
 * Drives a vehicle selection screen with six choices, indexed 1 to 6 by exnumber. Start resets the
 * shared static flags and shows the saved cash. Every frame, Update reads exnumber and sets the
 * six stat bars. It also locks or unlocks the choice by comparing saved cash with its price, shows
 * only the matching model, and copies the index into robot. The arrow buttons move exnumber. The
 * select button either loads the next scene or shows a popup, which a coroutine hides after a
 * delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class excavatorselectionscript : MonoBehaviour {

	public GameObject Lock;
	public GameObject Price;
	public GameObject green;
	public GameObject white;
	public GameObject yellow;
	public GameObject red;
	public GameObject gray;
	public GameObject whiteYellow;
	public GameObject left;
	public GameObject right;
	public GameObject PopUp;
	public Image[] infoBars;
	/// <summary>
	/// Rewritten by Update each frame: true when the shown vehicle is the first one or saved cash
	/// reaches its price. btnSelect reads it.
	/// </summary>
	public static bool sel;
	/// <summary>
	/// True from a failed select until hidePopup clears it; while true, the arrow buttons do
	/// nothing.
	/// </summary>
	public static bool isPopUpAppeard;
	public Text prices;
	public Text Cash;
	/// <summary>
	/// Index of the shown vehicle, kept equal to exnumber by Update. Being static, it keeps its
	/// value across scene loads.
	/// </summary>
	public static int robot=1;
	private int exnumber;
	// Use this for initialization
	void Start () 
	{
		// hidePopup waits with WaitForSeconds, which uses scaled time, so a timeScale of 0 would
		// leave the popup up forever.
		Time.timeScale=1;
		isPopUpAppeard=false;
		// Statics persist between scenes, so they are reset here rather than trusting their
		// previous values.
		robot=1;
		sel=false;
		exnumber=1;
		// Shown once on start; PlayerPrefs.GetInt returns 0 when "myCash" was never saved.
		Cash.text=PlayerPrefs.GetInt("myCash").ToString();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
		{
			Application.LoadLevel (Application.loadedLevel-1);
		}

		// First chain sets stats and lock state. For example, with myCash at 500 and exnumber 3,
		// 500 < 1000 shows the lock, the "1000 $" label, and sets sel false.
		if(exnumber==1)
		{
			Lock.SetActive(false);
			sel=true;
			Price.SetActive(false);
			infoBars[0].fillAmount=0.3f;
			infoBars[1].fillAmount=0.1f;
			infoBars[2].fillAmount=0.2f;
			infoBars[3].fillAmount=0.35f;
			infoBars[4].fillAmount=0.3f;
			infoBars[5].fillAmount=0.2f;
		}
		else if(exnumber==2)
		{
			infoBars[0].fillAmount=0.35f;
			infoBars[1].fillAmount=0.1f;
			infoBars[2].fillAmount=0.25f;
			infoBars[3].fillAmount=0.4f;
			infoBars[4].fillAmount=0.35f;
			infoBars[5].fillAmount=0.25f;

			// Cash is read from PlayerPrefs every frame and compared only, so a saved change shows
			// up on the next frame.
			if(PlayerPrefs.GetInt("myCash")>=300) 
			{
				Lock.SetActive(false);
				sel=true;
				Price.SetActive(false);
			}
			else
			{
				Lock.SetActive(true);
				prices.text="300 $";
				Price.SetActive(true);
				sel=false;
			}
		}
		else if(exnumber==3)
		{
			infoBars[0].fillAmount=0.5f;
			infoBars[1].fillAmount=0.3f;
			infoBars[2].fillAmount=0.35f;
			infoBars[3].fillAmount=0.6f;
			infoBars[4].fillAmount=0.45f;
			infoBars[5].fillAmount=0.35f;
			if(PlayerPrefs.GetInt("myCash")>=1000) 
			{
				Lock.SetActive(false);
				sel=true;
				Price.SetActive(false);
			}
			else
			{
				Lock.SetActive(true);
				prices.text="1000 $";
				Price.SetActive(true);
				sel=false;
			}
		}
		else if(exnumber==4)
		{
			infoBars[0].fillAmount=0.7f;
			infoBars[1].fillAmount=0.6f;
			infoBars[2].fillAmount=0.5f;
			infoBars[3].fillAmount=0.75f;
			infoBars[4].fillAmount=0.7f;
			infoBars[5].fillAmount=0.8f;
			if(PlayerPrefs.GetInt("myCash")>=2000) 
			{
				Lock.SetActive(false);
				sel=true;
				Price.SetActive(false);
			}
			else
			{
				Lock.SetActive(true);
				prices.text="2000 $";
				Price.SetActive(true);
				sel=false;
			}
		}
		else if(exnumber==5)
		{
			infoBars[0].fillAmount=0.9f;
			infoBars[1].fillAmount=0.93f;
			infoBars[2].fillAmount=0.82f;
			infoBars[3].fillAmount=0.91f;
			infoBars[4].fillAmount=0.85f;
			infoBars[5].fillAmount=0.95f;
			if(PlayerPrefs.GetInt("myCash")>=3000) 
			{
				Lock.SetActive(false);
				sel=true;
				Price.SetActive(false);
			}
			else
			{
				Lock.SetActive(true);
				prices.text="3000 $";
				Price.SetActive(true);
				sel=false;
			}
		}
		else if(exnumber==6)
		{
			infoBars[0].fillAmount=0.95f;
			infoBars[1].fillAmount=0.96f;
			infoBars[2].fillAmount=0.88f;
			infoBars[3].fillAmount=0.94f;
			infoBars[4].fillAmount=0.89f;
			infoBars[5].fillAmount=0.97f;
			if(PlayerPrefs.GetInt("myCash")>=4000) 
			{
				Lock.SetActive(false);
				sel=true;
				Price.SetActive(false);
			}
			else
			{
				Lock.SetActive(true);
				prices.text="4000 $";
				Price.SetActive(true);
				sel=false;
			}
		}
		// Second chain shows exactly one model for the index and publishes it in robot; only the
		// first vehicle blanks the price label.
		if(exnumber==1)
		{
			green.SetActive(true);
			white.SetActive(false);
			yellow.SetActive(false);
			red.SetActive(false);
			gray.SetActive(false);
			whiteYellow.SetActive(false);
			robot=1;
			Debug.Log("left click"+robot+"xx");
			prices.text=" ";
		}
		else if(exnumber==2)
		{
			green.SetActive(false);
			white.SetActive(true);
			yellow.SetActive(false);
			red.SetActive(false);
			gray.SetActive(false);
			whiteYellow.SetActive(false);
			robot=2;
			Debug.Log("left click"+robot+"yy");
			
		}
		else if(exnumber==3)
		{
			green.SetActive(false);
			white.SetActive(false);
			yellow.SetActive(true);
			red.SetActive(false);
			gray.SetActive(false);
			whiteYellow.SetActive(false);
			robot=3;
			Debug.Log("left click"+robot+"yy");
			
		}
		else if(exnumber==4)
		{
			green.SetActive(false);
			white.SetActive(false);
			yellow.SetActive(false);
			red.SetActive(true);
			gray.SetActive(false);
			whiteYellow.SetActive(false);
			robot=4;
			Debug.Log("left click"+robot+"yy");
			
		}
		else if(exnumber==5)
		{
			green.SetActive(false);
			white.SetActive(false);
			yellow.SetActive(false);
			red.SetActive(false);
			gray.SetActive(true);
			whiteYellow.SetActive(false);
			robot=5;
			Debug.Log("left click"+robot+"yy");
		}
		else if(exnumber==6)
		{
			green.SetActive(false);
			white.SetActive(false);
			yellow.SetActive(false);
			red.SetActive(false);
			gray.SetActive(false);
			whiteYellow.SetActive(true);
			robot=6;
			Debug.Log("left click"+robot+"yy");
		}
	}
	public void btnLeft()
	{
			
		Debug.Log("left click"+robot);
		// Keeps exnumber at 2 or more, and ignores presses while the popup is up.
		if(!isPopUpAppeard && exnumber>1)
		{
			exnumber--;
		}
	}
	public void btnRight()
	{
		
		Debug.Log("rite click"+robot);
		// Keeps exnumber at 5 or less before incrementing, so it never passes 6.
		if(!isPopUpAppeard && exnumber<6)
		{
	     		exnumber++;
		}
	}

	public void btnSelect()
	{
		// Uses the value left by the last Update for the current exnumber.
		if(sel)
		{
			// Moves to the next scene by build index; nothing in this method touches the cash.
			Application.LoadLevel(Application.loadedLevel+1);
		}
		else
		{
			print("Cash is Low........");
			// Set before the tween starts so the arrows are blocked for the whole time the popup
			// shows.
			isPopUpAppeard=true;
			iTween.ScaleTo(PopUp ,iTween.Hash("time", .5,"x",1f,"y",1f, "islocal", true, "easeType", iTween.EaseType.spring)); 
			StartCoroutine(hidePopup());
		}
	}

	IEnumerator hidePopup()
	{
		// The flag is cleared before the 0.5 second shrink starts, so the arrows work again while
		// it is still shrinking.
		yield return new WaitForSeconds(1.5f);
		isPopUpAppeard=false;
		iTween.ScaleTo (PopUp, iTween.Hash ("time", .5,"x", 0f,"y",0f,"islocal", true, "easeType", iTween.EaseType.linear));
	}
}
