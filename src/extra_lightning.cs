/*
 * Spinning, timed pickup. When the Player touches it, it stores activepowerup 6 and shows uzenet.
 * When an enemy touches it, it strikes a randomly chosen enemy for 20 health, spawns villam there
 * and destroys magam. Start reads the enemy count saved under ellenfelekszama, which bounds that
 * choice.
 */
using System;
[Serializable]
public class extra_lightning : UnityEngine.MonoBehaviour
{
	public float rotateSpeed = 90;

	public UnityEngine.GameObject villam;

	public UnityEngine.Transform hova;

	public string kit;

	public UnityEngine.GameObject magam;

	public int maxenemies;

	public string uzenet = "50% damage to a random enemy!";

	public float idozito = 60;

	public bool idozitett = true;

	public virtual void Start()
	{
		this.maxenemies = UnityEngine.PlayerPrefs.GetInt("ellenfelekszama");
	}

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
		if (other.gameObject.CompareTag("Player"))
		{
			UnityEngine.PlayerPrefs.SetInt("activepowerup", 6);
			((message)UnityEngine.GameObject.Find("GUImessage").GetComponent(typeof(message))).szoveg.text = this.uzenet;
			((message)UnityEngine.GameObject.Find("GUImessage").GetComponent(typeof(message))).refresh = true;
			((powerupbutton)UnityEngine.GameObject.Find("powerupbutton").GetComponent(typeof(powerupbutton))).refresh = true;
			UnityEngine.PlayerPrefs.SetInt("collectedpowerup", UnityEngine.PlayerPrefs.GetInt("collectedpowerup") + 1);
			UnityEngine.Object.DestroyObject(this.gameObject);
		}
		if (other.gameObject.CompareTag("ellenfel1")
			|| other.gameObject.CompareTag("ellenfel2")
			|| other.gameObject.CompareTag("ellenfel3")
			|| other.gameObject.CompareTag("ellenfel4")
			|| other.gameObject.CompareTag("ellenfel5")
			|| other.gameObject.CompareTag("ellenfel6")
			|| other.gameObject.CompareTag("ellenfel7")
			|| other.gameObject.CompareTag("ellenfel8")
			|| other.gameObject.CompareTag("ellenfel9")
			|| other.gameObject.CompareTag("ellenfel10")
			|| other.gameObject.CompareTag("ellenfel11")
			|| other.gameObject.CompareTag("ellenfel12")
			|| other.gameObject.CompareTag("ellenfel13")
			|| other.gameObject.CompareTag("ellenfel14")
			|| other.gameObject.CompareTag("ellenfel15")
			|| other.gameObject.CompareTag("ellenfel16")
			|| other.gameObject.CompareTag("ellenfel17")
			|| other.gameObject.CompareTag("ellenfel18"))
		{
			// The integer Range excludes its upper bound, so the + 1 makes ellenfel1 through
			// ellenfel[maxenemies] possible; with 5 enemies the pick is 1 to 5. The struck enemy
			// may be the one that touched the pickup.
			this.kit = "ellenfel" + UnityEngine.Random.Range(1, this.maxenemies + 1);
			// If no object has the chosen tag, nothing is struck, but magam is still destroyed
			// below.
			if (UnityEngine.GameObject.FindWithTag(this.kit))
			{
				this.hova = UnityEngine.GameObject.FindWithTag(this.kit).transform;
				((enemi_traktors)UnityEngine.GameObject.FindWithTag(this.kit).GetComponent(typeof(enemi_traktors))).health -= 20;
				UnityEngine.Object.Instantiate(this.villam, this.hova.position, this.hova.rotation);
			}
			// Runs for every enemy contact, whether or not a strike happened.
			UnityEngine.Object.DestroyObject(this.magam);
		}
	}

}
