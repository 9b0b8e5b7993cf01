/*
 * Shows the texture and name of the powerup stored under "activepowerup", read once at Start; the
 * value must index both arrays.
 */
using UnityEngine;

[System.Serializable]
public class powerupdisplay : MonoBehaviour
{
	public string[] poweruptnames;
	public Texture[] poweruptetures;
	public int poweupnumber;
	public GameObject poweupname;
	
	public void Start ()
	{
		poweupnumber = PlayerPrefs.GetInt("activepowerup");
		
		guiTexture.texture = poweruptetures[poweupnumber];
		poweupname.guiText.text = poweruptnames[poweupnumber];
	}
}
