/*
 * Drives one AI tractor racer. Each frame Update tracks how long the tractor has been tipped over,
 * raises speed toward a cap chosen by distance to the Player-tagged object, and steers and moves
 * the transform toward target. It also swaps meshes by distance band, applies damage stages and
 * death, fires timed weapons and turns the front wheel pivots. Collision and trigger callbacks
 * change the state Update reads: health, speed, maxSpeed, shielded, inair and inairtime. Awake
 * scales the speed settings by the saved difficulty before Start sets the starting speed, and
 * LateUpdate fills lastcheckpoint for the respawn in Update.
 */
using System;
[Serializable]
public class enemi_traktors : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform target;

	public UnityEngine.Transform targetedplayer;

	/// <summary>
	/// Current forward speed in units per second. Start sets it to kezdosebesseg, and Update adds
	/// gyorsulas once per frame up to the active cap.
	/// </summary>
	public float speed = 18;

	/// <summary>
	/// Speed cap used while the player is at or beyond chaseThreshold. Awake rescales it by
	/// difficulty, and death sets it to 0.
	/// </summary>
	public float atlagspeed = 18;

	/// <summary>
	/// Speed cap used within chaseThreshold, and the divisor for engine pitch. It is forced to 16
	/// below 25 health and rises by 1 for each extraspeed pickup.
	/// </summary>
	public float maxSpeed = 19;

	/// <summary>
	/// Speed step added once per frame, so acceleration depends on frame rate.
	/// </summary>
	public float gyorsulas = 0.02f;

	public float kezdosebesseg = 0.1f;

	/// <summary>
	/// Factor that speed is multiplied by on hatraltato, explosion and tehen hits; 0.7 cuts speed
	/// to 70%.
	/// </summary>
	public float sebessegvissza = 0.7f;

	public float kerekforgsebnulla = 0;

	public UnityEngine.Transform fire;

	public UnityEngine.Transform firedead;

	public float health = 100;

	/// <summary>
	/// Seconds spent tipped without a break; it goes back to 0 as soon as both tilt angles are
	/// upright again.
	/// </summary>
	public float feldolt;

	/// <summary>
	/// Set once feldolt passes 3 seconds; only the checkpoint respawn clears it.
	/// </summary>
	public bool borult;

	/// <summary>
	/// True while the tilt test in Update finds the tractor tipped; it blocks steering and
	/// movement.
	/// </summary>
	public bool borul;

	public bool visszabillent;

	public UnityEngine.Transform lastcheckpoint;

	public UnityEngine.Texture textureoriginal;

	public bool roncs;

	/// <summary>
	/// While true, Update neither steers nor moves the tractor; contact with Terrain or hid clears
	/// it.
	/// </summary>
	public bool inair;

	/// <summary>
	/// Contact time gathered by the collision callbacks; once it passes 0.1 s, Update sets inair
	/// and resets this to 0.
	/// </summary>
	public float inairtime;

	public bool gyulladhat = true;

	public bool dead;

	/// <summary>
	/// Slerp factor per second for turning toward target; the right front wheel pivot uses twice
	/// this value.
	/// </summary>
	public int rotationSpeed = 3;

	/// <summary>
	/// Distance to the player below which maxSpeed, rather than atlagspeed, caps speed.
	/// </summary>
	public int chaseThreshold = 15;

	public UnityEngine.GameObject hatsokerek;

	public UnityEngine.GameObject jobbelsosokerek;

	public UnityEngine.GameObject balelsokerek;

	public UnityEngine.Transform jobbelsoto;

	public UnityEngine.Transform balelsoto;

	public UnityEngine.GameObject balsar;

	public UnityEngine.GameObject jobbsar;

	public UnityEngine.GameObject porfelho;

	public UnityEngine.Transform crashingparticles;

	public UnityEngine.GameObject motorhang;

	public UnityEngine.GameObject kipufogo;

	public float jumpSpeed = 8;

	/// <summary>
	/// Offset added to the direction toward target when steering; it is zero by default.
	/// </summary>
	public UnityEngine.Vector3 Anomaly = new UnityEngine.Vector3(0, 0, 0);

	public bool drifting;

	public float sidetemp;

	public float previousrotationtemp;

	public UnityEngine.Transform electricity;

	public UnityEngine.Transform elektromossag;

	public UnityEngine.Transform trident;

	public UnityEngine.Transform pajzs;

	public UnityEngine.Transform pajzsomhelye;

	/// <summary>
	/// Multiplier on collision damage. extrashield sets it to 0.5, halving that damage; lightning
	/// and lava ignore it.
	/// </summary>
	public float shielded = 1;

	public UnityEngine.Transform thisTransform;

	public UnityEngine.Transform turbo;

	public UnityEngine.Transform turbomhova;

	public bool mineing;

	public UnityEngine.GameObject mine;

	public UnityEngine.Transform segg;

	public bool poisoning;

	public UnityEngine.GameObject poisoncrate;

	/// <summary>
	/// Shared by the mine, rocket and poison timers.
	/// </summary>
	public float shootingtimer;

	/// <summary>
	/// Shared by mines and rockets.
	/// </summary>
	public int ammo = 2;

	public UnityEngine.Transform orr;

	public bool rocketing;

	public UnityEngine.GameObject rocket;

	public UnityEngine.Transform kaputtkerek;

	public bool lowpolyison;

	public bool particleson = true;

	/// <summary>
	/// LOD band edges: below kozeli the near meshes, from kozeli to tavoli the far meshes, from
	/// tavoli to tavolabbi the body only, and beyond tavolabbi the empty mesh.
	/// </summary>
	public float kozeli = 10;

	public float tavoli = 40;

	public float tavolabbi = 75;

	public UnityEngine.GameObject alaptest;

	public UnityEngine.GameObject alaphatsokerek;

	public UnityEngine.GameObject alapjobbelsosokerek;

	public UnityEngine.GameObject alapbalelsosokerek;

	public UnityEngine.Mesh lodkozeltest;

	public UnityEngine.Mesh lodkozelhatsokerek;

	public UnityEngine.Mesh lodkozeljobbelsosokerek;

	public UnityEngine.Mesh lodkozelbalelsosokerek;

	public UnityEngine.Mesh lodtavoltest;

	public UnityEngine.Mesh lodtavolhatsokerek;

	public UnityEngine.Mesh lodtavoljobbelsosokerek;

	public UnityEngine.Mesh lodtavolbalelsosokerek;

	public UnityEngine.Mesh lodtavolabbitest;

	public UnityEngine.Mesh ures;

	/// <summary>
	/// Records which band's meshes are applied, so meshes are reassigned only when the band
	/// changes.
	/// </summary>
	public bool LOD0 = true;

	public bool LOD1 = true;

	public bool LOD2 = true;

	public bool LOD3 = true;

	/// <summary>
	/// Distance to targetedplayer, refreshed each Update and used for the speed cap, LOD and
	/// respawn checks.
	/// </summary>
	public float distance;

	public bool pcmode;

	public bool vegzett;

	/// <summary>
	/// Awake overwrites this with the saved difficulty.
	/// </summary>
	public float difficulty = 35;

	public virtual void Awake()
	{
		this.LOD0 = false;
		this.LOD1 = false;
		this.LOD2 = false;
		this.LOD3 = false;
		this.difficulty = UnityEngine.PlayerPrefs.GetInt("difficulty");
		// Worked example: difficulty 30 gives gyorsulas 0.02 - 0.01 + 0.012 = 0.022, maxSpeed 19 -
		// 10 + 10 = 19 and atlagspeed 18. Difficulty 0, which is also the result when the key is
		// missing, gives 0.01, 9 and 8. difficulty is a float, so difficulty / 30 is not
		// truncated.
		this.gyorsulas = this.gyorsulas - 0.01f + (this.difficulty / 30 * 0.012f);
		this.maxSpeed = this.maxSpeed - 10 + (this.difficulty / 30 * 10);
		this.atlagspeed = this.atlagspeed - 10 + (this.difficulty / 30 * 10);
		this.thisTransform = this.transform;
		// Keeps the starting body texture so Update can put it back when health rises above 50.
		this.textureoriginal = ((UnityEngine.Renderer)this.alaptest.GetComponent(typeof(UnityEngine.Renderer))).material.mainTexture;
		// Particles are off when the saved value is 0 or less; the LOD code then never turns the
		// dust cloud on.
		if (UnityEngine.PlayerPrefs.GetInt("particles") < 0.5f)
		{
			this.particleson = false;
		}
		// Widens the LOD bands so detailed meshes stay in use at longer range.
		if (this.pcmode)
		{
			this.kozeli = 200;
			this.tavoli = 300;
			this.tavolabbi = 400;
		}
		// Music settings 0 and 1 pick the engine volume; any other value leaves the inspector
		// volumes.
		if (0 == UnityEngine.PlayerPrefs.GetInt("music"))
		{
			this.motorhang.audio.volume = 1f;
			this.audio.volume = 0.5f;
		}
		if (1 == UnityEngine.PlayerPrefs.GetInt("music"))
		{
			this.motorhang.audio.volume = 0.3f;
			this.audio.volume = 0.5f;
		}
		this.motorhang.audio.Play();
		if (1 == UnityEngine.PlayerPrefs.GetInt("tiretracks"))
		{
			this.balsar.SetActive(true);
			this.jobbsar.SetActive(true);
		}
		this.porfelho.SetActive(this.particleson);
	}

	public virtual void Start()
	{
		// Frees every rigidbody axis so physics can tip the tractor, which the tilt test in Update
		// detects.
		this.rigidbody.constraints = UnityEngine.RigidbodyConstraints.None;
		this.speed = this.kezdosebesseg;
		UnityEngine.Vector3 centerOfMass = this.rigidbody.centerOfMass;
		// Lowering the centre of mass to y = -0.2 makes the body harder to roll.
		centerOfMass.y = -0.2f;
		this.rigidbody.centerOfMass = centerOfMass;
	}

	public virtual void Update()
	{
		if (!this.targetedplayer)
		{
			// Looked up each frame until a Player-tagged object exists; the distance below needs
			// it.
			this.targetedplayer = UnityEngine.GameObject.FindWithTag("Player").transform;
		}
		// Tipped means roll (z) between 45 and 315 degrees or pitch (x) between 40 and 320. Euler
		// angles run 0 to 360, so z = 350 is a 10-degree roll and counts as upright.
		if ((this.thisTransform.localRotation.eulerAngles.z > 45 && this.thisTransform.localRotation.eulerAngles.z < 315) || (this.thisTransform.localRotation.eulerAngles.x > 40 && this.thisTransform.localRotation.eulerAngles.x < 320))
		{
			if (this.speed > 0)
			{
				// Removes two steps per frame, clamped at 0. The speed block below adds one step
				// back, so the net loss while tipped is one gyorsulas per frame.
				this.speed -= this.gyorsulas * 2;
			}
			if (this.speed < 0)
			{
				this.speed = 0;
			}
			if (!this.borul)
			{
				this.borul = true;
			}
			this.feldolt += UnityEngine.Time.deltaTime;
		}
		// The tipped time is cleared only when both angles are back inside the upright ranges.
		if (this.thisTransform.localRotation.eulerAngles.z < 45 || this.thisTransform.localRotation.eulerAngles.z > 315)
		{
			if (this.thisTransform.localRotation.eulerAngles.x < 40 || this.thisTransform.localRotation.eulerAngles.x > 320)
			{
				this.feldolt = 0;
				this.borul = false;
			}
		}
		this.distance = (this.targetedplayer.position - this.thisTransform.position).magnitude;
		// Each wheel turns about its local x axis by speed × 50 degrees per second.
		this.hatsokerek.transform.Rotate(this.speed * UnityEngine.Time.deltaTime * 50, 0, 0);
		this.jobbelsosokerek.transform.Rotate(this.speed * UnityEngine.Time.deltaTime * 50, 0, 0);
		this.balelsokerek.transform.Rotate(this.speed * UnityEngine.Time.deltaTime * 50, 0, 0);
		// Above the cap, speed is set to the cap; otherwise a step is added, so speed can
		// overshoot for one frame. Example: atlagspeed 18 and speed 17.99 give 18.01, which is
		// clamped to 18 the next frame.
		if (this.distance < this.chaseThreshold)
		{
			if (this.speed > this.maxSpeed)
			{
				this.speed = this.maxSpeed;
			}
			else
			{
				this.speed += this.gyorsulas;
			}
		}
		else
		{
			if (this.speed > this.atlagspeed)
			{
				this.speed = this.atlagspeed;
			}
			else
			{
				this.speed += this.gyorsulas;
			}
		}
		// Pitch is 0.5 at rest and 2.5 at maxSpeed; speed 9.5 with maxSpeed 19 gives 1.5.
		this.motorhang.audio.pitch = 0.5f + (this.speed / this.maxSpeed * 2);
		// The transform is moved directly, not through rigidbody forces, and only while grounded,
		// upright and alive.
		if (!this.inair)
		{
			if (!this.borul)
			{
				if (!this.dead)
				{
					this.thisTransform.rotation = UnityEngine.Quaternion.Slerp(this.thisTransform.rotation, UnityEngine.Quaternion.LookRotation(this.target.position - this.thisTransform.position + this.Anomaly), this.rotationSpeed * UnityEngine.Time.deltaTime);
					this.thisTransform.position += this.thisTransform.forward * this.speed * UnityEngine.Time.deltaTime;
				}
			}
		}
		// Bands are tested from far to near. A distance exactly on an edge matches no band, so the
		// previous meshes stay.
		if (this.distance > this.tavolabbi)
		{
			if (!this.LOD0)
			{
				((UnityEngine.MeshFilter)this.alaptest.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.ures;
				((UnityEngine.MeshFilter)this.alaphatsokerek.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.ures;
				((UnityEngine.MeshFilter)this.alapjobbelsosokerek.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.ures;
				((UnityEngine.MeshFilter)this.alapbalelsosokerek.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.ures;
				this.LOD0 = true;
				this.LOD1 = false;
				this.LOD2 = false;
				this.LOD3 = false;
				this.porfelho.SetActive(false);
			}
		}
		if (this.distance < this.tavolabbi)
		{
			if (this.distance > this.tavoli)
			{
				if (!this.LOD1)
				{
					((UnityEngine.MeshFilter)this.alaptest.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.lodtavolabbitest;
					((UnityEngine.MeshFilter)this.alaphatsokerek.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.ures;
					((UnityEngine.MeshFilter)this.alapjobbelsosokerek.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.ures;
					((UnityEngine.MeshFilter)this.alapbalelsosokerek.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.ures;
					this.LOD0 = false;
					this.LOD1 = true;
					this.LOD2 = false;
					this.LOD3 = false;
					this.porfelho.SetActive(false);
				}
			}
		}
		if (this.distance > this.kozeli)
		{
			if (this.distance < this.tavoli)
			{
				if (!this.LOD2)
				{
					((UnityEngine.MeshFilter)this.alaptest.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.lodtavoltest;
					((UnityEngine.MeshFilter)this.alaphatsokerek.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.lodtavolhatsokerek;
					// While dead, the near and far bands leave the alapjobbelsosokerek mesh
					// unchanged.
					if (!this.dead)
					{
						((UnityEngine.MeshFilter)this.alapjobbelsosokerek.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.lodtavoljobbelsosokerek;
					}
					((UnityEngine.MeshFilter)this.alapbalelsosokerek.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.lodtavolbalelsosokerek;
					this.LOD0 = false;
					this.LOD1 = false;
					this.LOD2 = true;
					this.LOD3 = false;
					if (this.particleson)
					{
						this.porfelho.SetActive(true);
					}
				}
			}
		}
		if (this.distance < this.kozeli)
		{
			if (!this.LOD3)
			{
				((UnityEngine.MeshFilter)this.alaptest.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.lodkozeltest;
				((UnityEngine.MeshFilter)this.alaphatsokerek.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.lodkozelhatsokerek;
				if (!this.dead)
				{
					((UnityEngine.MeshFilter)this.alapjobbelsosokerek.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.lodkozeljobbelsosokerek;
				}
				((UnityEngine.MeshFilter)this.alapbalelsosokerek.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = this.lodkozelbalelsosokerek;
				this.LOD0 = false;
				this.LOD1 = false;
				this.LOD2 = false;
				this.LOD3 = true;
				if (this.particleson)
				{
					this.porfelho.SetActive(true);
				}
			}
		}
		// Exactly 50 health matches neither test. roncs is set below 50, and the saved texture is
		// restored only above 50.
		if (this.health > 50)
		{
			if (this.roncs)
			{
				((UnityEngine.Renderer)this.alaptest.GetComponent(typeof(UnityEngine.Renderer))).material.mainTexture = this.textureoriginal;
				this.roncs = false;
			}
		}
		if (this.health < 50)
		{
			if (!this.roncs)
			{
				this.roncs = true;
			}
		}
		// Applied again every frame, so extraspeed bonuses no longer count below 25 health.
		if (this.health < 25)
		{
			this.maxSpeed = 16;
		}
		if (this.health < 20)
		{
			if (this.gyulladhat)
			{
				this.gyulladhat = false;
			}
		}
		// With both caps at 0, the speed clamp brings the tractor to rest. The dead flag makes the
		// wreck effects below happen once.
		if (this.health < 1)
		{
			this.balsar.SetActive(false);
			this.jobbsar.SetActive(false);
			this.motorhang.SetActive(false);
			this.maxSpeed = 0;
			this.atlagspeed = 0;
			if (!this.dead)
			{
				// The right front wheel is spawned as a separate kaputtkerek object, and the
				// wheel's own mesh is cleared.
				UnityEngine.Object.Instantiate(this.kaputtkerek, this.jobbelsosokerek.transform.position, this.jobbelsosokerek.transform.rotation);
				((UnityEngine.MeshFilter)this.jobbelsosokerek.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = null;
				UnityEngine.Transform deadFire = UnityEngine.Object.Instantiate(this.firedead, this.transform.position, UnityEngine.Quaternion.identity) as UnityEngine.Transform;
				deadFire.parent = this.transform;
				UnityEngine.Vector3 localPosition = deadFire.transform.localPosition;
				// The fire is parented first and then lifted 1 unit along local y, so it follows
				// the wreck.
				localPosition.y += 1;
				deadFire.transform.localPosition = localPosition;
				this.dead = true;
			}
		}
		if (this.feldolt > 3)
		{
			if (!this.borult)
			{
				this.borult = true;
			}
		}
		// Respawn happens after more than 6 s tipped, only while alive and only between tavoli and
		// tavolabbi from the player (40 to 75 units by default). It costs 5 health, places the
		// tractor 1 unit up and 2 units back in world axes from lastcheckpoint, and clears the
		// tipped and airborne flags.
		if (this.feldolt > 6 && !this.dead)
		{
			if (this.distance < this.tavolabbi)
			{
				if (this.distance > this.tavoli)
				{
					this.health -= 5;
					this.speed = 0;
					this.thisTransform.transform.position = this.lastcheckpoint.transform.position + new UnityEngine.Vector3(0, 1, -2);
					this.thisTransform.transform.rotation = this.lastcheckpoint.transform.rotation;
					this.feldolt = 0;
					this.borult = false;
					this.borul = false;
					this.inair = false;
				}
			}
		}
		// One shot fires each time the shared timer passes 7 s, so the default ammo of 2 gives
		// shots at about 7 s and 14 s before the flag clears. If both mineing and rocketing are
		// set, the timer advances twice per frame.
		if (this.mineing)
		{
			this.shootingtimer += UnityEngine.Time.deltaTime;
			if (this.shootingtimer > 7)
			{
				this.ammo -= 1;
				this.shootingtimer = 0;
				UnityEngine.Object.Instantiate(this.mine, this.segg.position, this.segg.rotation);
			}
			if (this.ammo == 0)
			{
				this.mineing = false;
			}
		}
		if (this.rocketing)
		{
			this.shootingtimer += UnityEngine.Time.deltaTime;
			if (this.shootingtimer > 7)
			{
				this.ammo -= 1;
				this.shootingtimer = 0;
				// The rocket spawn offset is 2 units along world z, not along the forward axis of
				// orr.
				UnityEngine.Object.Instantiate(this.rocket, this.orr.position + new UnityEngine.Vector3(0, 0, 2), this.orr.rotation);
			}
			if (this.ammo == 0)
			{
				this.rocketing = false;
			}
		}
		// Drops a poison crate every 10 s with no ammo limit, and clears mineing on each drop.
		if (this.poisoning)
		{
			this.shootingtimer += UnityEngine.Time.deltaTime;
			if (this.shootingtimer > 10)
			{
				this.shootingtimer = 0;
				UnityEngine.Object.Instantiate(this.poisoncrate, this.segg.position, this.segg.rotation);
				this.mineing = false;
			}
		}
		// The right front pivot turns toward target at twice the body's turn rate.
		this.jobbelsoto.rotation = UnityEngine.Quaternion.Slerp(this.jobbelsoto.rotation, UnityEngine.Quaternion.LookRotation(this.target.position - this.jobbelsoto.position), this.rotationSpeed * UnityEngine.Time.deltaTime * 2);
		UnityEngine.Quaternion localRotation = this.balelsoto.localRotation;
		// Copies only the raw y component of the right pivot's local quaternion into the left
		// pivot and keeps its other components.
		localRotation.y = this.jobbelsoto.localRotation.y;
		this.balelsoto.localRotation = localRotation;
		if (!this.inair)
		{
			if (this.inairtime > 0.1f)
			{
				this.inair = true;
				this.inairtime = 0;
			}
		}
	}

	/// <summary>
	/// Leaving Terrain or hid adds one frame's time toward the 0.1 s airborne limit.
	/// </summary>
	public virtual void OnCollisionExit(UnityEngine.Collision other)
	{
		if (other.gameObject.CompareTag("Terrain") || other.gameObject.CompareTag("hid"))
		{
			this.inairtime += UnityEngine.Time.deltaTime;
		}
	}

	/// <summary>
	/// Touching untagged, Player or ellenfel objects also adds time, so resting on another vehicle
	/// long enough marks the tractor as airborne.
	/// </summary>
	public virtual void OnCollisionStay(UnityEngine.Collision other)
	{
		if (other.gameObject.CompareTag("Terrain") || other.gameObject.CompareTag("hid"))
		{
			this.inair = false;
		}
		if (other.gameObject.CompareTag("Untagged")
			|| other.gameObject.CompareTag("Player")
			|| other.gameObject.CompareTag("ellenfel1")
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
			this.inairtime += UnityEngine.Time.deltaTime;
		}
	}

	/// <summary>
	/// Example: a hatraltato hit with a shield costs 5 × 0.5 = 2.5 health and cuts speed to 70%.
	/// Untagged and Player hits only play the sound and spawn particles.
	/// </summary>
	public virtual void OnCollisionEnter(UnityEngine.Collision other)
	{
		if (other.gameObject.CompareTag("hatraltato"))
		{
			this.speed *= this.sebessegvissza;
			this.audio.Play();
			this.health -= 5 * this.shielded;
			UnityEngine.Object.Instantiate(this.crashingparticles, other.gameObject.transform.position, UnityEngine.Quaternion.identity);
		}
		if (other.gameObject.CompareTag("Untagged") || other.gameObject.CompareTag("Player"))
		{
			this.audio.Play();
			UnityEngine.Object.Instantiate(this.crashingparticles, other.gameObject.transform.position, UnityEngine.Quaternion.identity);
		}
		if (other.gameObject.CompareTag("explosion"))
		{
			this.speed *= this.sebessegvissza;
			this.audio.Play();
			this.health -= 30 * this.shielded;
		}
		if (other.gameObject.CompareTag("tehen"))
		{
			this.speed *= this.sebessegvissza;
			this.audio.Play();
			this.health -= 10 * this.shielded;
		}
		if (other.gameObject.CompareTag("Terrain") || other.gameObject.CompareTag("hid"))
		{
			this.inair = false;
		}
		// Only one electricity effect is attached at a time. The 50 damage applies only when none
		// is attached and ignores shielded.
		if (other.gameObject.CompareTag("lightning") && !this.elektromossag)
		{
			this.elektromossag = UnityEngine.Object.Instantiate(this.electricity, this.transform.position, this.transform.rotation) as UnityEngine.Transform;
			this.elektromossag.parent = this.transform;
			this.health -= 50;
		}
	}

	/// <summary>
	/// Each pickup tag applies its effect to this tractor; the extraspeed, extratrident and
	/// extrashield pickup objects are then destroyed.
	/// </summary>
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.CompareTag("extraspeed"))
		{
			UnityEngine.Transform turboEffect = UnityEngine.Object.Instantiate(this.turbo, this.turbomhova.position, this.turbomhova.rotation) as UnityEngine.Transform;
			turboEffect.transform.localScale = this.turbomhova.transform.localScale;
			turboEffect.parent = this.transform;
			this.maxSpeed += 1;
			UnityEngine.Object.DestroyObject(other.gameObject);
		}
		if (other.gameObject.CompareTag("finish"))
		{
			this.balsar.SetActive(false);
			this.jobbsar.SetActive(false);
			this.motorhang.SetActive(false);
			this.vegzett = true;
		}
		if (other.gameObject.CompareTag("extratrident"))
		{
			UnityEngine.Transform tridentEffect = UnityEngine.Object.Instantiate(this.trident, this.hatsokerek.transform.position, this.hatsokerek.transform.rotation) as UnityEngine.Transform;
			tridentEffect.transform.localScale = this.hatsokerek.transform.localScale;
			tridentEffect.parent = this.hatsokerek.transform;
			UnityEngine.Object.DestroyObject(other.gameObject);
		}
		if (other.gameObject.CompareTag("extrashield"))
		{
			UnityEngine.Transform shieldEffect = UnityEngine.Object.Instantiate(this.pajzs, this.pajzsomhelye.position, this.pajzsomhelye.rotation) as UnityEngine.Transform;
			shieldEffect.transform.localScale = this.pajzsomhelye.localScale;
			shieldEffect.parent = this.pajzsomhelye.transform;
			UnityEngine.Object.DestroyObject(other.gameObject);
			// The halving lasts for the rest of the tractor's life, because nothing resets
			// shielded.
			this.shielded = 0.5f;
		}
		if (other.gameObject.CompareTag("lava"))
		{
			// Death itself is handled in the next Update, through the health < 1 test.
			this.health = 0;
		}
	}

	/// <summary>
	/// Runs after Update and finds first_target while no checkpoint is set, so the respawn has a
	/// position to use.
	/// </summary>
	public virtual void LateUpdate()
	{
		if (!this.lastcheckpoint)
		{
			this.lastcheckpoint = UnityEngine.GameObject.FindWithTag("first_target").transform;
		}
	}

}
