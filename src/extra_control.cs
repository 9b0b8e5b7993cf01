using System;
/// <summary>
/// Spinning pickup that lasts 60 seconds when idozitett is set. In its last second it shrinks by
/// 1 per axis per second, then is destroyed.
/// </summary>
[Serializable]
public class extra_control : UnityEngine.MonoBehaviour
{
	public float rotateSpeed = 90;

	public float idozito = 60;

	public bool idozitett = true;

	public virtual void Update()
	{
		this.transform.Rotate(0, this.rotateSpeed * UnityEngine.Time.deltaTime, 0);
		this.idozito -= UnityEngine.Time.deltaTime;
		if (this.idozitett)
		{
			if (this.idozito < 1)
			{
				this.transform.localScale = this.transform.localScale - (new UnityEngine.Vector3(1, 1, 1) * UnityEngine.Time.deltaTime);
			}
			if (this.idozito < 0.001f)
			{
				UnityEngine.Object.Destroy(this.gameObject);
			}
		}
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		// Steering sensitivity rises by 0.3 immediately. The persistent collected count also goes
		// up.
		if (other.gameObject.CompareTag("Player"))
		{
			((new_traki_control)UnityEngine.GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).kormanyerzekenyseg += 0.3f;
			UnityEngine.PlayerPrefs.SetInt("collectedpowerup", UnityEngine.PlayerPrefs.GetInt("collectedpowerup") + 1);
			UnityEngine.Object.DestroyObject(this.gameObject);
		}
	}

}
