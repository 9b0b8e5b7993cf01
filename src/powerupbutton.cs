/*
 * Fires the powerup stored under "activepowerup", where 0 means none, when its joystick button is
 * tapped or F is held, at most once per second. Speed and shield set a flag on the Player's
 * new_traki_control and start a countdown that ends them through resetpowerups; rockets and mines
 * take three shots of ammo; repair and lightning act once. A nonzero "ActiveBoost" fills an empty
 * slot through the refresh path.
 */
using UnityEngine;

[System.Serializable]
public class powerupbutton : MonoBehaviour
{

	public string[] powerupnames;
	public Texture[] poweruptextures;
	public int powerupnumber;
	public GameObject powerupname;
	public Transform villam;
	public Transform rocket;
	public Transform mine;
	public Joystick gomb;
	
	public int ammo;
	public float timer;
	
	public float countdown;
	public int countdownfordisplay;
	
	private int ellenfelekszama;
	private int randomellenfel;
	
	public bool countingdown;
	public bool refresh;
	
	public AudioClip repairfx;
	public AudioClip powerupfx;
	public AudioClip lightningfx;
	public AudioClip minefx;
	
	public GameObject powerupsfx;
	
	public powerupbutton ()
	{
		ammo = 3;
		countdown = 5;
	}

	public void Start ()
	{

		powerupnumber = PlayerPrefs.GetInt("activepowerup");
		ellenfelekszama = PlayerPrefs.GetInt("ellenfelekszama");
		
		ammo = 3;
		
		// powerupnumber must index both arrays; 0 shows the empty slot.
		guiTexture.texture = poweruptextures[powerupnumber];
		powerupname.guiText.text = powerupnames[powerupnumber];
		
		gomb = (Joystick)gameObject.GetComponent( typeof(Joystick) );
		
		powerupsfx = GameObject.Find ("powerupsfx");

		if (powerupnumber == 0)
		{
			guiTexture.texture = poweruptextures[0];
			powerupname.guiText.text = powerupnames[0];
		}
	}

	public void Update ()
	{
		timer = timer + Time.deltaTime;
		
		// ActiveBoost is not cleared here, so whenever the slot returns to 0 outside a countdown
		// the same boost is loaded again on the next frame.
		if(PlayerPrefs.GetInt("ActiveBoost") != 0 && PlayerPrefs.GetInt("activepowerup") == 0 && !countingdown)
		{
			PlayerPrefs.SetInt("activepowerup",PlayerPrefs.GetInt("ActiveBoost"));
			powerupnumber = PlayerPrefs.GetInt("activepowerup");
			Debug.Log("!!!!!!!!!!!!ACTIVEBOOST= " + PlayerPrefs.GetInt("ActiveBoost"));
			refresh = true;
		}
		
		if(gomb.enabled)
		if((gomb.tapCount > 0 && timer > 1)|| (Input.GetKey("f") && timer > 1))
		{
			if(powerupnumber == 1)//speedup
			{
				((new_traki_control)GameObject.Find("Player").GetComponent( typeof(new_traki_control) )).powerupspeed = true;
				PlayerPrefs.SetInt("activepowerup",0);
				countdown = 5.0f;
				gomb.enabled = false;
				countingdown = true;
			}
			
			if(powerupnumber == 2)//shield
			{
				((new_traki_control)GameObject.Find("Player").GetComponent( typeof(new_traki_control) )).powerupshield = true;
				PlayerPrefs.SetInt("activepowerup",0);
				countdown = 20.0f;
				gomb.enabled = false;
				countingdown = true;
			}
			
			if(powerupnumber == 3)//unguided rocket
			{
				if(ammo > 0)
				{
					// Spawned 1.5 units below the camera target; the stored powerup stays until
					// ammo reaches 0 below.
					Instantiate (rocket, GameObject.Find ("cameratarget").transform.position-new Vector3(0,1.5f,0), GameObject.Find ("cameratarget").transform.rotation);
					ammo = ammo-1;
					powerupname.guiText.text = ammo + " " + "Rockets";
				}
			}
			
			if(powerupnumber == 4)//repair
			{
				((AudioSource)powerupsfx.GetComponent( typeof(AudioSource) )).clip = repairfx;
				// GetInt returns an int, so the sound plays only when "sfx" is 1 or more.
				if(PlayerPrefs.GetInt("sfx") <= 0.5f){}
				else{powerupsfx.audio.Play();}
				((new_traki_control)GameObject.Find("Player").GetComponent( typeof(new_traki_control) )).poweruprepair = true;
				PlayerPrefs.SetInt("activepowerup",0);
				gomb.enabled = false;
				guiTexture.texture = poweruptextures[0];
				powerupname.guiText.text = powerupnames[0];
			}
			
			if(powerupnumber == 5)//mine
			{
				if(ammo > 0)
				{
					((AudioSource)powerupsfx.GetComponent( typeof(AudioSource) )).clip = minefx;
					if(PlayerPrefs.GetInt("sfx") <= 0.5f){}
					else{powerupsfx.audio.Play();}
					Instantiate ( mine,  GameObject.FindWithTag("mineposition").transform.position,  GameObject.FindWithTag("mineposition").transform.rotation);
					ammo = ammo-1;
					powerupname.guiText.text = ammo + " " + "Mines";
				}
			}
			
			if(powerupnumber == 6)//lightning
			{
				((AudioSource)powerupsfx.GetComponent( typeof(AudioSource) )).clip = lightningfx;
				if(PlayerPrefs.GetInt("sfx") <= 0.5f){}
				else{powerupsfx.audio.Play();}
				
				// The integer Random.Range excludes its upper bound: with 4 opponents it picks 1
				// to 4, matching the "ellenfel" names.
				randomellenfel = Random.Range(1, ellenfelekszama + 1);
				if(GameObject.Find ("ellenfel" + randomellenfel))
				{
					Instantiate (villam, GameObject.Find ("ellenfel" + randomellenfel).transform.position, GameObject.Find ("ellenfel" + randomellenfel).transform.rotation);
					((enemi_traktors)GameObject.Find("ellenfel" + randomellenfel).GetComponent( typeof(enemi_traktors) )).health = ((enemi_traktors)GameObject.Find("ellenfel" + randomellenfel).GetComponent( typeof(enemi_traktors) )).health - 50;
				}

				PlayerPrefs.SetInt ("activepowerup",0);
				gomb.enabled = false;
				guiTexture.texture = poweruptextures[0];
				powerupname.guiText.text = powerupnames[0];
			}
			
			// Runs for any tap, even with no powerup, so the tap is consumed and the one-second
			// wait restarts.
			gomb.tapCount=0;
			timer = 0;
			
			
			// Only rockets and mines lower ammo, so only they reach this; refresh sets it back to
			// 3.
			if(ammo == 0)
			{
				PlayerPrefs.SetInt ("activepowerup",0);
				guiTexture.texture = poweruptextures[0];
				powerupname.guiText.text = powerupnames[0];
			}
		}
		
		if(refresh)
		{
			((AudioSource)powerupsfx.GetComponent( typeof(AudioSource) )).clip = powerupfx;
			if(PlayerPrefs.GetInt("sfx") <= 0.5f){}
			else{powerupsfx.audio.Play();}
			
			powerupnumber = PlayerPrefs.GetInt("activepowerup");
			ammo = 3;
			guiTexture.texture = poweruptextures[powerupnumber];
			powerupname.guiText.text = powerupnames[powerupnumber];
			
			// If a timed effect is still running, -1 makes the block below end it in this same
			// frame.
			if(countingdown)countdown = -1;
			gomb.enabled = true;
			
			refresh = false;
			gomb.tapCount=0;
			timer = 0;
		}
		
			if(countingdown)
			{
				countdown = countdown - Time.deltaTime;
				
				if(countdown < 0)
				{
					((new_traki_control)GameObject.Find("Player").GetComponent( typeof(new_traki_control) )).resetpowerups = true;
					guiTexture.texture = poweruptextures[PlayerPrefs.GetInt("activepowerup")];
					powerupname.guiText.text = powerupnames[PlayerPrefs.GetInt("activepowerup")];
					countingdown = false;
					// The button comes back only if a powerup is stored at the moment the effect
					// ends.
					if(PlayerPrefs.GetInt("activepowerup") != 0)  gomb.enabled = true;
					if(PlayerPrefs.GetInt("activepowerup") == 0)  gomb.enabled = false;
					
				}
				// Between 0 and 1 second the label keeps its last value; 4.6 seconds shows as 5.
				if(countdown > 1)
				{
					countdownfordisplay = (int)Mathf.Round(countdown);
					powerupname.guiText.text = Mathf.Round(countdown).ToString();
				}
			}
	}
}
