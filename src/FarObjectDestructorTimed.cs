using UnityEngine;

[System.Serializable]
public class FarObjectDestructorTimed : MonoBehaviour
{
	public float ido = 10;

	public void Update ()
	{
		// The loose prop is removed ten seconds after it was knocked loose.
		ido = ido - Time.deltaTime;
		if(ido < 0) Destroy(gameObject);
	}
}
