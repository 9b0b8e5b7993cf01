/*
 * Each frame shows healthszazalek as percent text, e.g. 75 shows "75%".
 */
using UnityEngine;

[System.Serializable]
public class healthgui : MonoBehaviour
{
	public int healthszazalek;

	public void Update ()
	{
		guiText.text = healthszazalek + "%";
	}
}
