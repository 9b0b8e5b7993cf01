using UnityEngine;

[System.Serializable]
public class selectcamrotator : MonoBehaviour
{
	public void Update ()
	{
		// Orbits the selection camera about the vertical axis, 10 degrees a second.
		transform.Rotate(0, 10 * Time.deltaTime, 0);
	}
}
