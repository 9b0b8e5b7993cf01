/*
 * Drops one mine prefab at the transform tagged "mineposition" when any fire or jump button is
 * pressed, then hides the object tagged "poisonbutton" and sets number back to 1.
 */
using UnityEngine;

[System.Serializable]
public class poisonbutton : MonoBehaviour
{
	public Joystick button;
	public int ido;
	public Transform honnan;
	public Transform mine;
	public int number;

	public poisonbutton ()
	{
		number = 1;
	}

	public void Awake ()
	{
		honnan = GameObject.FindWithTag("mineposition").transform;
	}

	public void FixedUpdate ()
	{
		ido++;
	}
	
	public void Update ()
	{
		// Finds the drop point again if the tagged object was destroyed.
		if(!honnan)
		{
			honnan = GameObject.FindWithTag("mineposition").transform;
		}
		
		if(Input.GetButtonDown ("Fire1") || Input.GetButtonDown ("Fire2") || Input.GetButtonDown ("Fire3") || Input.GetButtonDown ("Jump"))
		{
			ido = 0;
			Instantiate (mine, honnan.position, honnan.rotation);
			number = number-1;
		}
		
		if(number < 1)
		{
			GameObject.FindWithTag ("poisonbutton").SetActive(false);
			number = 1;
		}
	}
}
