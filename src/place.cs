/*
 * Shows the player's finishing place after a race and then a Restart/Next menu. Update picks the
 * place texture and message once placenumber is positive, and after about a second hides the race
 * HUD and stops every opponent. Next writes the next race's settings from the parallel arrays into
 * PlayerPrefs, may raise "raceunlocked", and hands over to the loading screen.
 */
using UnityEngine;

[System.Serializable]
public class place : MonoBehaviour
{
	public GUISkin TrakiSkin480;
	public GUISkin TrakiSkin800;
	public GUISkin TrakiSkin1024;
	public GUISkin TrakiSkin1280;
	public GUISkin TrakiSkin1920;
	public GUISkin TrakiSkin2560;
	public GUISkin TrakiSkin;

	public int placenumber;
	public Texture[] places;
	public GameObject flag;

	private bool menuvisible;
	private float ido;
	public int numberofthisrace;
	public int racemode;
	public string[] raceslist;
	public int[] difficulty;
	public int[] ellenfelekszama;
	public int[] racetype;
	
	private string ezttoltsd;
	
	public string enemyname;
	
	public GameObject guitop;
	public GameObject guibottom;
	public GameObject guicontrols;
	
	public GameObject loadingscreen;
	public GameObject outof;
	public GameObject nextthing;
	
	public int ellenfelekaversenyben;
	
	public void Start ()
	{
		print (raceslist.Length);
		
		TrakiSkin = TrakiSkin480;
		if(Screen.width > 610)TrakiSkin = TrakiSkin800;
		if(Screen.width > 910)TrakiSkin = TrakiSkin1024;
		if(Screen.width > 1100)TrakiSkin = TrakiSkin1280;
		if(Screen.width > 1500)TrakiSkin = TrakiSkin1920;
		if(Screen.width > 2300)TrakiSkin = TrakiSkin2560;
		
		// These are read once; the opponent count sizes both the "out of" label and the loop in
		// Stopallcars.
		numberofthisrace = PlayerPrefs.GetInt("raceselected");
		ellenfelekaversenyben = PlayerPrefs.GetInt("ellenfelekszama");
		racemode = PlayerPrefs.GetInt("racemode");
	}
 
	public void Update()
	{
		if(!menuvisible)
		{
			// A placenumber of 0 or below matches neither branch, so ido never grows and the menu
			// never appears; a positive value must index places.
			if (placenumber > 3)
			{
				guiTexture.texture = places[placenumber];
				flag.SetActive(true);
				// The total is one more than the stored opponent count: 5 gives "out of 6".
				outof.SetActive(true);
				((GUIText)outof.GetComponent(typeof(GUIText))).color = Color.white;
				((GUIText)outof.GetComponent(typeof(GUIText))).text = "out of " + (ellenfelekaversenyben+1) + ("\n Finish in Top 3 to proceed!");
				ido = ido + Time.deltaTime;
			}
			
			if (placenumber == 1 || placenumber == 2 || placenumber == 3)
			{
				guiTexture.texture = places[placenumber];
				flag.SetActive(true);
				outof.SetActive(true);
				((GUIText)outof.GetComponent(typeof(GUIText))).color = Color.white;
				((GUIText)outof.GetComponent(typeof(GUIText))).text = "out of " + (ellenfelekaversenyben+1) + ("\n New Level Unlocked!");
				ido = ido + Time.deltaTime;
			}
		
			// Once the menu is shown, menuvisible stops this block from running again.
			if(ido > 1)
			{
				guitop.SetActive(false);
				guibottom.SetActive(false);
				guicontrols.SetActive(false);
				Stopallcars();
				menuvisible = true;
			}
		}
	}
	
	public void OnGUI ()
	{
		GUI.skin = TrakiSkin;
		
		if(menuvisible)
		{
			if (GUI.Button(new Rect (Screen.width/2-(Screen.width/4)-(Screen.width/8) , Screen.height/2 + Screen.height/8, Screen.width/4, Screen.height/8 ), "Restart"  ))
			{
				// A manager is messaged only if an object with its name exists; then the current
				// scene is reloaded.
				if(GameObject.Find ("AD_Manager"))GameObject.Find("AD_Manager").GetComponent ("AD_Manager").SendMessage("Show");
				if(GameObject.Find ("TR_Manager"))GameObject.Find("TR_Manager").GetComponent ("TR_Manager").SendMessage("InterstitialCalled","RaceFinish");
				Application.LoadLevel (Application.loadedLevel);
			}
			
			if (GUI.Button(new Rect (Screen.width/2+(Screen.width/8) , Screen.height/2 + Screen.height/8, Screen.width/4, Screen.height/8 ), "Next"  ))
			{
				if(racemode == 1)
				{
					if(numberofthisrace < raceslist.Length)
					{
						PlayerPrefs.SetString("racename",raceslist[numberofthisrace]);
						PlayerPrefs.SetInt("difficulty",difficulty[numberofthisrace]);
						PlayerPrefs.SetInt("ellenfelekszama",ellenfelekszama[numberofthisrace]);
						PlayerPrefs.SetInt("racetype",racetype[numberofthisrace]);
						
						// Progress moves only from the current frontier and by one: with
						// "raceunlocked" 4, a top 3 finish at index 4 sets it to 5, while index 2
						// changes nothing.
						if(placenumber == 1 || placenumber == 2 || placenumber == 3)
						if(numberofthisrace == PlayerPrefs.GetInt("raceunlocked"))
						PlayerPrefs.SetInt("raceunlocked",numberofthisrace+1);
						
						PlayerPrefs.SetInt("raceselected",numberofthisrace);
						ezttoltsd = PlayerPrefs.GetString("racename");							
					}
					// At the end the last entry is reused: with 10 races and index 10, entries at
					// 9 are written and "raceselected" becomes 9; an index above 10 leaves the
					// stored settings unchanged.
					if(numberofthisrace == raceslist.Length)
					{
						PlayerPrefs.SetString("racename",raceslist[numberofthisrace-1]);
						PlayerPrefs.SetInt("difficulty",difficulty[numberofthisrace-1]);
						PlayerPrefs.SetInt("ellenfelekszama",ellenfelekszama[numberofthisrace-1]);
						PlayerPrefs.SetInt("racetype",racetype[numberofthisrace-1]);
						
						PlayerPrefs.SetInt("raceselected",numberofthisrace-1);
						ezttoltsd = PlayerPrefs.GetString("racename");
						
						print ("nincsuj");
					}
				}
				Next();
			}
		}	
	}
	
	public void Next ()
	{
		menuvisible = false;
		// The chosen race name is copied before "racename" is overwritten, otherwise it would be
		// lost.
		PlayerPrefs.SetString("racenametemp",PlayerPrefs.GetString("racename"));
		PlayerPrefs.SetString("racename","selectingscreen");
		loadingscreen.SetActive(true);
		nextthing.SetActive(true);
		gameObject.SetActive(false);
	}
	
	public void Stopallcars ()
	{
		// Opponents are found by the names "ellenfel1" up to the opponent count; missing ones are
		// skipped.
		for (int b = 1; b < ellenfelekaversenyben+1; b++)
		{
			enemyname = "" + b;
			if(GameObject.Find("ellenfel"+b))((enemi_traktors)GameObject.Find("ellenfel"+b).GetComponent( typeof(enemi_traktors) )).atlagspeed = 0;
		}
	}
}
