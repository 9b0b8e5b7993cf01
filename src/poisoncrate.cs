/*
 * On a collision it spawns the felho prefab, then needs more than 70 Update frames before another
 * collision can spawn one.
 */
using UnityEngine;

[System.Serializable]
public class poisoncrate : MonoBehaviour
{
	public Transform felho;
	public bool johetafelho;
	public int felhofelold;

	public void Update ()
	{
		felhofelold++;
		if(felhofelold > 70)
		{johetafelho = true;}
	}
	
	public void OnCollisionEnter (Collision other)
	{
		if(johetafelho)
		{
			Instantiate (felho, transform.position, transform.rotation);
			johetafelho = false;
			felhofelold = 0;
		}
	}
}
