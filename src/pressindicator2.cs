using UnityEngine;

[System.Serializable]
public class pressindicator2 : MonoBehaviour
{
	public GUITexture gombkep; //van kep a gombhoz
	public Joystick gomb; //a gombhoz amit kell
	
	public void Update ()
	{
		if (gomb.tapCount > 0 )
		{
			// Pressed shows half-transparent yellow; idle shows a dimmer grey.
			gombkep.color = new Color(1, 1, 0, 0.5f);
		}
		else
		{
			gombkep.color = new Color(0.5f, 0.5f, 0.5f, 0.25f);
		}
	}
}
