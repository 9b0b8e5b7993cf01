/*
 * Runs a pimp selection screen in Unity's immediate-mode GUI: arrow buttons step pimnumber through
 * pimnames, and each step, equip, remove or clear is handed to the pimpcontrol component on the
 * "pimpek" object by setting its fields. Unlock and equip states are read from PlayerPrefs keys
 * built from the index on every GUI pass. While pimcamera is set, Update holds the "center" camera
 * still for about four seconds, timed by pimtimer, which each action resets.
 */
using UnityEngine;

[System.Serializable]
public class pimpselect : MonoBehaviour
{
	public GUISkin TrakiSkin480;
	public GUISkin TrakiSkin800;
	public GUISkin TrakiSkin1024;
	public GUISkin TrakiSkin1280;
	public GUISkin TrakiSkin1920;
	public GUISkin TrakiSkin2560;
	public GUISkin TrakiSkin;

	public string[] pimnames;
	public GameObject pimname;
    public int pimnumber;
	public GameObject center;
	public bool pimcamera;
	public float pimtimer;
	public GameObject help;
	public GameObject carselector;
	
	public void Start ()
    {
		center = GameObject.Find("center");
		TrakiSkin = TrakiSkin480;
		// Later checks override earlier ones, so the largest threshold below the width wins: at
		// 1280 pixels the 800, 1024 and 1280 checks pass and TrakiSkin1280 stays; at exactly 610
		// the 480 skin stays.
		if(Screen.width > 610)TrakiSkin = TrakiSkin800;
		if(Screen.width > 910)TrakiSkin = TrakiSkin1024;
		if(Screen.width > 1100)TrakiSkin = TrakiSkin1280;
		if(Screen.width > 1500)TrakiSkin = TrakiSkin1920;
		if(Screen.width > 2300)TrakiSkin = TrakiSkin2560;
		
		// GetInt gives 0 also when the key is missing; with pimps off, everything is cleared as
		// Remove All does and the name label is emptied.
		if(PlayerPrefs.GetInt("playwithpimps") == 0)
		{
			((pimpcontrol)GameObject.Find("pimpek").GetComponent( typeof(pimpcontrol) )).mindenttorol = true;
			pimname.guiText.text = string.Empty;
			PlayerPrefs.SetInt("pimpswitchtemp",0);
			PlayerPrefs.SetInt("cleareallpimp",1);
		}
    }

	public void Update ()
	{
		// The timeout is checked before the timer advances, and pimtimer only grows while
		// pimcamera is true, so the rotator comes back about four seconds after the last reset.
		if(pimtimer > 4)
		{
			pimcamera = false;
			((selectcamrotator)center.GetComponent( typeof(selectcamrotator) )).enabled = true;
			pimtimer = 0;
		}
		
		if(pimcamera)
		{
			pimtimer = pimtimer + Time.deltaTime;
			Vector3 temp = center.transform.rotation.eulerAngles;
			// Turns the camera to 120 degrees about the vertical axis; the rotator stays off while
			// this runs each frame.
			temp.y = 120;
			center.transform.rotation = Quaternion.Euler(temp.x, temp.y, temp.z);
			((selectcamrotator)center.GetComponent( typeof(selectcamrotator) )).enabled = false;
		}
	}

	public void OnGUI ()
    {
		if(PlayerPrefs.GetInt("playwithpimps") == 1)
		{
			float smallbutoffsetx = Screen.width/20;
			// With integer division the two width/20 terms cancel, so this equals Screen.width/2;
			// at 1280x720 the centre buttons start at 64 + 320 - 160 = 224 pixels and at y = 360 +
			// 45 = 405.
			float pimpoffsetx = (Screen.width/2) - (Screen.width/20) + (Screen.width/20);
			
			GUI.skin = TrakiSkin;
			GUI.color = Color.white;

			// An arrow is drawn only while its step stays inside pimnames, which keeps pimnumber
			// in 0 to Length-1 for the indexing below.
			if(pimnumber < pimnames.Length-1)
			{
				if (GUI.Button(new Rect (smallbutoffsetx + (pimpoffsetx/2) - ((Screen.width/8)) + (Screen.width/4), (Screen.height/2) + (Screen.height/16), Screen.width/15, Screen.height/9), ">" ))
				{
					PlayerPrefs.SetInt("cleareallpimp",0);
					pimnumber = pimnumber + 1;
					PlayerPrefs.SetInt("pimpswitchtemp",pimnumber);
					Refreshpim();
				}
			}
			if(pimnumber > 0)
			{
				if (GUI.Button(new Rect (smallbutoffsetx + (pimpoffsetx/2) - ((Screen.width/8))-(Screen.width/16), (Screen.height/2) + (Screen.height/16), Screen.width/15, Screen.height/9), "<" ))
				{
					PlayerPrefs.SetInt("cleareallpimp",0);
					pimnumber = pimnumber - 1;
					PlayerPrefs.SetInt("pimpswitchtemp",pimnumber);
					Refreshpim();
				}
			}
			
			//Remove All
			
			GUI.color = Color.white;
			// Keys are built from the index, such as "pimp2unlocked" and "pimp2"; a stored value
			// other than 0 or 1 draws neither this block nor the locked one.
			if(PlayerPrefs.GetInt("pimp" + pimnumber + "unlocked") == 1) //Van Engem
			{
				print ("vaneng");
				pimname.guiText.text = ("<color=white>" + "Pimp: " + "</color>")  + "<color=yellow>" + pimnames[pimnumber] + "</color>";
				if(PlayerPrefs.GetInt("pimp"+pimnumber) == 0) //Ezt nem kacsolt be
				{
					GUI.contentColor = Color.green;
					if (GUI.Button(new Rect (smallbutoffsetx + (pimpoffsetx/2) - ((Screen.width/8)) , (Screen.height/2) + (Screen.height/16), Screen.width/4, Screen.height/10), "Equip" )){Selectpimpim();}
				}
				else //de kacsolt be
				{
					GUI.contentColor = Color.white;
					if (GUI.Button(new Rect (smallbutoffsetx + (pimpoffsetx/2) - ((Screen.width/8)) , (Screen.height/2) + (Screen.height/16), Screen.width/4, Screen.height/10), "Remove" )){Cancelpim();}
				}
				GUI.contentColor = Color.white;
			}
			
			if(PlayerPrefs.GetInt("pimp" + pimnumber + "unlocked") == 0) //Kell meg unlocolni
			{
				pimname.guiText.text = ("<color=white>" + "Pimp: " + "</color>")  + "<color=red>" + pimnames[pimnumber] + "</color>";
				GUI.contentColor = Color.red;
				if (GUI.Button(new Rect (smallbutoffsetx + (pimpoffsetx/2) - ((Screen.width/8)) , (Screen.height/2) + (Screen.height/16), Screen.width/4, Screen.height/10), "Unlock" ))
				{
					// Unlocking is not done here; the button only swaps which panel is visible.
					help.SetActive(true);
					carselector.SetActive(false);
				}
				GUI.contentColor = Color.white;
			}

			GUI.contentColor = Color.white;

			// Sits below the centre row: at 720 pixels high, y = 360 + 45 + 90 + 22 = 517.
			if (GUI.Button(new Rect (smallbutoffsetx + (pimpoffsetx/2) - ((Screen.width/8)) , (Screen.height/2) + (Screen.height/16) + ((Screen.height/16)*2) + (Screen.height/32), Screen.width/4, Screen.height/10), "Remove All" ))
			{
				((pimpcontrol)GameObject.Find("pimpek").GetComponent( typeof(pimpcontrol) )).mindenttorol = true;
				PlayerPrefs.SetInt("pimpswitchtemp",0);
				PlayerPrefs.SetInt("cleareallpimp",1);
			}
			GUI.contentColor = Color.white;
		}
		
	}
	
	/// <summary>
	/// Each action method writes eztkapcsolja and one flag on pimpcontrol, then zeroes pimtimer so
	/// the camera timeout restarts.
	/// </summary>
	public void Refreshpim ()
	{
		((pimpcontrol)GameObject.Find("pimpek").GetComponent( typeof(pimpcontrol) )).kapcsoldki = true;
		((pimpcontrol)GameObject.Find("pimpek").GetComponent( typeof(pimpcontrol) )).eztkapcsolja = pimnumber;
		((pimpcontrol)GameObject.Find("pimpek").GetComponent( typeof(pimpcontrol) )).megmutategyet = true;
		pimtimer = 0;
	}
	public void Selectpimpim ()
	{
		((pimpcontrol)GameObject.Find("pimpek").GetComponent( typeof(pimpcontrol) )).eztkapcsolja = pimnumber;
		((pimpcontrol)GameObject.Find("pimpek").GetComponent( typeof(pimpcontrol) )).bekacsolegyet = true;
		pimtimer = 0;
	}
	
	public void Cancelpim ()
	{
		((pimpcontrol)GameObject.Find("pimpek").GetComponent( typeof(pimpcontrol) )).eztkapcsolja = pimnumber;
		((pimpcontrol)GameObject.Find("pimpek").GetComponent( typeof(pimpcontrol) )).kikacsolegyet = true;
		pimtimer = 0;
	}
	/// <summary>
	/// pimcamera is left as is, so while it stays true the next Update turns the rotator off again.
	/// </summary>
	public void Vissza ()
	{
		((selectcamrotator)center.GetComponent( typeof(selectcamrotator) )).enabled = true;
		pimtimer = 0;
	}
}
