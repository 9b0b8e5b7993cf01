/*
 * Spinning power-up that, when idozitett is set, shrinks by 1 per axis per second in the last
 * second of idozito and is then destroyed. When the Player touches it, it stores activepowerup 4,
 * shows uzenet through GUImessage, refreshes powerupbutton, counts the pickup and destroys itself.
 */
using System;
[Serializable]
public class extra_health : UnityEngine.MonoBehaviour
{
	public float rotateSpeed = 90;

	public string uzenet = "Repairs Tractor by 30% !";

	public float idozito = 60;

	public bool idozitett = true;

	public Joystick powerupgomb;

	public virtual void Update()
	{
		this.transform.Rotate(0, this.rotateSpeed * UnityEngine.Time.deltaTime, 0);
		// idozito counts down even when idozitett is false; only the shrink and the destroy depend
		// on it.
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
		if (other.gameObject.CompareTag("Player"))
		{
			UnityEngine.PlayerPrefs.SetInt("activepowerup", 4);
			((message)UnityEngine.GameObject.Find("GUImessage").GetComponent(typeof(message))).szoveg.text = this.uzenet;
			((message)UnityEngine.GameObject.Find("GUImessage").GetComponent(typeof(message))).refresh = true;
			((powerupbutton)UnityEngine.GameObject.Find("powerupbutton").GetComponent(typeof(powerupbutton))).refresh = true;
			UnityEngine.PlayerPrefs.SetInt("collectedpowerup", UnityEngine.PlayerPrefs.GetInt("collectedpowerup") + 1);
			UnityEngine.Object.DestroyObject(this.gameObject);
		}
	}

}
