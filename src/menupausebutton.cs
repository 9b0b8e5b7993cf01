using UnityEngine;

[System.Serializable]
public class menupausebutton : MonoBehaviour
{
	public bool dead;

	public void OnGUI ()
	{
		// After the player's death the menu offers Restart, which reloads this level.
		if(dead)
		{
			if (GUI.Button(new Rect (Screen.width/2-(Screen.width/8), Screen.height/2, Screen.width/4, Screen.height/8 ), "Restart"  ))
				Application.LoadLevel (Application.loadedLevel);
		}
	}
}
