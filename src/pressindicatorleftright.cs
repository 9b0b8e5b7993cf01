/*
 * Highlights the left or right image by the sign of position.x while touched, and dims both when
 * released.
 */
using UnityEngine;

[System.Serializable]
public class pressindicatorleftright : MonoBehaviour
{
	public GUITexture gombkepjobb; //van kep a gombhoz
	public GUITexture gombkepbal; //van kep a gombhoz
	public Joystick gomb; //a gombhoz amit kell
	
	public void Update ()
	{
		if(gomb.tapCount > 0)
		{
		    if(gomb.position.x > 0)
		    {
		        gombkepjobb.color = new Color(1, 1, 0, 0.5f);
		        gombkepbal.color = new Color(0.5f, 0.5f, 0.5f, 0.25f);
		    }
		    // At x exactly 0 neither branch runs, so both images keep their previous colors.
		    if(gomb.position.x < 0)
		    {
		        gombkepjobb.color = new Color(0.5f, 0.5f, 0.5f, 0.25f);
		        gombkepbal.color = new Color(1, 1, 0, 0.5f);
		    }
		}
		else
		{
		    gombkepjobb.color = new Color(0.5f, 0.5f, 0.5f, 0.25f);
		    gombkepbal.color = new Color(0.5f, 0.5f, 0.5f, 0.25f);
		}
	}
}
