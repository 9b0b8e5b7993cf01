/*
 * Drives the player's vehicle in a Unity scene by turning on-screen Joystick taps, keyboard axes
 * or device tilt into motor torque, brake torque and steer angles on four WheelColliders, and
 * keeps the visible wheel transforms matched to them. Awake and Start read saved settings from
 * PlayerPrefs (body color, sound, control set, camera mode) and look up tagged scene objects, so
 * those objects must exist before the first FixedUpdate. Each FixedUpdate then runs Controle,
 * HandBrake, the wheel visuals and ReverseSlip in that order, followed by respawn and camera-cycle
 * input, health and death checks, and any pending power-up flags. Collision and trigger callbacks
 * lower health, change top speed in water, or record the finishing place.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class new_traki_control : MonoBehaviour
{

	/// <summary>
	/// Filled in Start from the object tagged "cambutton"; a tap or the C key moves to the next
	/// camera preset.
	/// </summary>
	public Joystick camchange;
	/// <summary>
	/// Filled in Start from the object tagged "gazbutton"; while it is tapped, elore ramps up
	/// toward 1.
	/// </summary>
	public Joystick gaz;
	/// <summary>
	/// Filled in Start from the object tagged "fekbutton"; while it is tapped, elore ramps down
	/// toward -0.5.
	/// </summary>
	public Joystick fek;
	/// <summary>
	/// Looked up only when the "controlset" pref is 0, so it stays unset under tilt control; its x
	/// position scales the steer angle.
	/// </summary>
	public Joystick irany;
	/// <summary>
	/// A tap on this, or the R key, moves the car to lastcheckpoint, but only while replacebutton
	/// is active.
	/// </summary>
	public Joystick replacebuttonjoy;
	public GameObject replacebutton;
	public GameObject Motorvoice;
	public GameObject Kipufogo;
	/// <summary>
	/// Index into textureoriginal, read from the "choosedcolor" pref with the inspector value as
	/// the default; an index outside the array makes the texture lookup throw.
	/// </summary>
	public int choosedcolor;
	public Texture[] textureoriginal;

	/// <summary>
	/// Set when health drops below 50 and cleared, with the texture restored, when health rises
	/// above 50; at exactly 50 neither change happens.
	/// </summary>
	public bool roncs;
	/// <summary>
	/// Gates every collision sound; Awake sets it from the "sfx" pref.
	/// </summary>
	public bool hangos = true;

	public Transform target;
	/// <summary>
	/// Respawn does nothing when target is this same Transform.
	/// </summary>
	public Transform lastcheckpoint;
	public Transform crashingparticles;
	public Transform skidmarks;

	public GameObject kmphgui;
	public GameObject visszafelirat;

	public GameObject healthguihoz;
	/// <summary>
	/// Awake overwrites this with maxhealth, so the initializer does not survive into play.
	/// </summary>
	public int health = 100;
	/// <summary>
	/// Cap for repairs; if it is below 1, Awake falls back to a starting health of 20.
	/// </summary>
	public int maxhealth;
	public Transform firedead;
	public bool dead;

	/// <summary>
	/// Throttle factor that changes by 2 per second while the touch buttons are held and drops to 0
	/// when neither is held. It only grows while below 1, so it can end a step slightly above 1.
	/// </summary>
	public float elore;

	public bool forward=true;
	public bool backward;

	/// <summary>
	/// Multiplier for tilt steering; Awake resets it to 1.3, which replaces any inspector value.
	/// </summary>
	public float kormanyerzekenyseg = 1.3f;

    public float gyorsulas = 0.1f;

    public GameObject kamera1;
	public bool tiltcontrol=true;
	public int tiltPositiveYAxis=1;
	public int tiltNegativeYAxis=1;
	public float tiltXAxisMinimum=0.1f;
	public bool compensateSensors=true;

	public bool brakeison;

	/// <summary>
	/// Seconds since the last camera switch; a switch needs more than 1, so a held C key changes
	/// the preset at most once per second.
	/// </summary>
	public float camtimer;

	/// <summary>
	/// Exactly one of these five flags marks the current camera preset.
	/// </summary>
	public bool cam1;
	public bool cam2=true;
	public bool cam3;
	public bool cam4;
	public bool cam5;


	/// <summary>
	/// While true, most collision damage is skipped; explosions still deal ExplshiedDMG.
	/// </summary>
	public bool shielded;
	public Transform pajzs;
	public Transform pajzsomhelye;
	public Transform electricity;
	public Transform trident;
	public Transform turbo;
	public Transform turbohova;
	public Transform kaputtkerek;
	/// <summary>
	/// Swapped onto a wheel's MeshFilter at death to hide that wheel while a separate broken wheel
	/// is spawned.
	/// </summary>
	public Mesh ures;

	private Transform thisTransform;
	public Transform centerforcam;

	public AudioClip[] mySfx;
	// Adjustable Vars
	public Vector3 centerOfMass = new Vector3(0, 0.35f, 0);

	public WheelCollider wheelFL;
	public WheelCollider wheelFR;
	public WheelCollider wheelRL;
	public WheelCollider wheelRR;

	public Transform wheelFLTrans;
	public Transform wheelFRTrans;
	public Transform wheelRLTrans;
	public Transform wheelRRTrans;

	/// <summary>
	/// Steering narrows with speed: the angle is lerped from lowSpeedSteerAngel to
	/// highSpeedSteerAngel by velocity / lowestSteerAtSpeed. At 10 m/s with these defaults t is
	/// 0.5, giving 20 degrees; from 20 m/s on it stays at 10.
	/// </summary>
	public float lowestSteerAtSpeed = 20;
	public float lowSpeedSteerAngel = 30;
	public float highSpeedSteerAngel = 10;

	public float decellarationSpeed = 30;

	/// <summary>
	/// maxTorque and topSpeed are raised by the speed power-up; the temp copies, captured in Awake,
	/// are the baselines restored on reset or on leaving water.
	/// </summary>
	public float maxTorque = 20;
	public float maxTorquetemp = 20;
	public float currentSpeed;
	public float topSpeed = 65;
	public float topSpeedtemp = 65;
	/// <summary>
	/// Applied as topSpeed while inside a trigger tagged "viz".
	/// </summary>
	public float topSpeedinwater = 35;
	public float maxReverseSpeed = 40;
	/// <summary>
	/// True only while the Jump button is held; it blocks throttle in Controle.
	/// </summary>
	private bool braked = false;
	public float maxBrakeTorque = 100;

	/// <summary>
	/// Baseline stiffness values read from the rear-right wheel in SetValues, and the lower
	/// stiffness used for skids.
	/// </summary>
	private float mySidewayFriction;
	private float myForwardFriction;
	private float slipSidewayFriction;
	private float slipForwardFriction;


	/// <summary>
	/// Set on crossing the finish; the other racers' matching field is what the place count reads.
	/// </summary>
	public bool vegzett;

	/// <summary>
	/// Stored in PlayerPrefs as a number by Booster during Awake.
	/// </summary>
	public BoostTypes ActiveBoost;

	//powerupok
	public bool poweruptrident=false;
	/// <summary>
	/// Each flag is a one-shot request: FixedUpdate applies it once and clears it.
	/// </summary>
	public bool powerupspeed=false;
	public bool powerupshield=false;
	public bool poweruprocket=false;
	public bool poweruprepair=false;
	public bool powerupmine=false;
	public bool powerupthunder=false;
	public bool resetpowerups=false;

	/// <summary>
	/// Set when Gameended completes.
	/// </summary>
	bool pause = false;

	/// <summary>
	/// Once true, collisions and lava no longer change health.
	/// </summary>
	public bool finished;

	/// <summary>
	/// Runs before Start; Booster is called first, then health, color and sound settings are
	/// loaded.
	/// </summary>
	void Awake(){

		Booster ();

		health=maxhealth;
		// Health is written to the "hp" pref here and after each later change that goes through
		// the damage or repair paths.
		PlayerPrefs.SetInt ("hp", health);
        choosedcolor=PlayerPrefs.GetInt("choosedcolor", choosedcolor);
		renderer.material.mainTexture = textureoriginal [choosedcolor];


        // Reached only when maxhealth is below 1.
        if (health < 1)
						health = 20;

				// A low-health car is marked damaged at load everywhere except the
				// "selectingscreen" scene.
				if (health < 50 && !roncs && Application.loadedLevelName != "selectingscreen") {
		roncs=true;
				}


				kormanyerzekenyseg = 1.3f;
        // The pref is an int, so any positive value turns sound on and 0 or a negative value turns
        // it off.
        if (PlayerPrefs.GetInt("sfx", 1) > 0.5f)
            hangos = true;
        if (PlayerPrefs.GetInt("sfx", 1) < 0.5f)
            hangos = false;


				// Captures the inspector values as the baselines for later restores.
				topSpeedtemp = topSpeed;
				maxTorquetemp = maxTorque;

	}

	/// <summary>
	/// Each track object is active only while its wheel is grounded.
	/// </summary>
	public GameObject trackFL;
	public GameObject trackFR;
	public GameObject trackRL;
	public GameObject trackRR;


	// Use this for initialization
	void Start()
	{

		// Camera modes 1 to 5 select one flag; any other value, including the default 0, keeps
		// cam2 as set by its initializer. Only the flags change here, not the SmoothFollow
		// settings.
		if (PlayerPrefs.GetInt ("cameramode") == 1) {
						cam1 = true;
						cam2 = false;
						cam3 = false;
						cam4 = false;
						cam5 = false;
				}
				if (PlayerPrefs.GetInt ("cameramode") == 2) {
						cam1 = false;
						cam2 = true;
						cam3 = false;
						cam4 = false;
						cam5 = false;
				}
				if (PlayerPrefs.GetInt ("cameramode") == 3) {
						cam1 = false;
						cam2 = false;
						cam3 = true;
						cam4 = false;
						cam5 = false;
				}
				if (PlayerPrefs.GetInt ("cameramode") == 4) {
						cam1 = false;
						cam2 = false;
						cam3 = false;
						cam4 = true;
						cam5 = false;
				}
				if (PlayerPrefs.GetInt ("cameramode") == 5) {
						cam1 = false;
						cam2 = false;
						cam3 = false;
						cam4 = false;
						cam5 = true;
				}


		thisTransform = (Transform)GetComponent (typeof(Transform));
		// These lookups need objects with these tags in the scene before Start runs.
		gaz = (Joystick)GameObject.FindWithTag ("gazbutton").GetComponent (typeof(Joystick));
		fek = (Joystick)GameObject.FindWithTag ("fekbutton").GetComponent (typeof(Joystick));

        // Control set 0 uses the "iranybutton" stick for steering; 1 uses the accelerometer.
        if (PlayerPrefs.GetInt("controlset", 0) == 0)
        {
            tiltcontrol = false;
            irany = (Joystick)GameObject.FindWithTag("iranybutton").GetComponent(typeof(Joystick));
        }
        if (PlayerPrefs.GetInt("controlset", 0) == 1)
            tiltcontrol = true;

        // Music setting 0 plays the engine at full volume and 1 at 0.3; other values leave the
        // volumes untouched.
        if (PlayerPrefs.GetInt("music", 0) == 0)
        {
            Motorvoice.audio.volume = 1.0f;
            audio.volume = 0.5f;
        }
        if (PlayerPrefs.GetInt("music", 0) == 1)
        {
            Motorvoice.audio.volume = 0.3f;
            audio.volume = 0.5f;
        }

	 Motorvoice.audio.Play ();

        camchange = (Joystick)GameObject.FindWithTag("cambutton").GetComponent(typeof(Joystick));

	// Assigned only when an object tagged "health" exists.
	if (GameObject.FindWithTag ("health"))
			healthguihoz = GameObject.FindWithTag("health");
		visszafelirat = GameObject.FindWithTag ("menjvissza");
		
        kamera1 = GameObject.FindWithTag("MainCamera");

        kmphgui = GameObject.FindWithTag("kmphgui");


		replacebutton = GameObject.FindWithTag ("replacebutton");
		replacebuttonjoy = (Joystick)replacebutton.GetComponent (typeof(Joystick));

		// Adjust center of mass vertically, to help prevent the car from rolling
		rigidbody.centerOfMass = centerOfMass;

		// Must run before any slip change, since it reads the rear-right wheel's current stiffness
		// as the baseline.
		SetValues ();
	}

	/// <summary>
	/// Besides the baselines, sets fixed low stiffness values (0.05 forward, 0.085 sideways) for
	/// handbrake and reverse skids.
	/// </summary>
	public virtual void SetValues()
	{
		myForwardFriction = wheelRR.forwardFriction.stiffness;
		mySidewayFriction = wheelRR.sidewaysFriction.stiffness;
		slipForwardFriction = .05f;
		slipSidewayFriction = .085f;
	}
	
	/// <summary>
	/// Order matters: Controle computes currentSpeed, which HandBrake and the later death and
	/// reverse checks then use in the same step.
	/// </summary>
	void FixedUpdate()
	{



		// Inside FixedUpdate, Time.deltaTime is the fixed timestep.
		camtimer+=Time.deltaTime;




				((healthgui)healthguihoz.GetComponent (typeof(healthgui))).healthszazalek = health;


		Controle();
		HandBrake();

		// rpm / 60 * 360 gives degrees per second; at 300 rpm and a 0.02 s step each wheel mesh
		// turns 36 degrees.
		wheelFLTrans.Rotate (wheelFL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		wheelFRTrans.Rotate (wheelFR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		wheelRLTrans.Rotate (wheelRL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		wheelRRTrans.Rotate (wheelRR.rpm / 60 * 360 * Time.deltaTime, 0, 0);


		
		// Writes the collider's steer angle into the mesh's y angle, less the mesh's current z
		// angle, and keeps x and z.
		float steerFL = wheelFL.steerAngle - wheelFLTrans.localEulerAngles.z;
        wheelFLTrans.localEulerAngles = new Vector3(wheelFLTrans.localEulerAngles.x, steerFL, wheelFLTrans.localEulerAngles.z);
		float steerFR = wheelFR.steerAngle - wheelFRTrans.localEulerAngles.z;
        wheelFRTrans.localEulerAngles = new Vector3(wheelFRTrans.localEulerAngles.x, steerFR, wheelFRTrans.localEulerAngles.z);


		WheelPosition ();

		ReverseSlip();




		// A keyboard R held down repeats this every step; the tap count is cleared only while the
		// button is active.
		if (replacebuttonjoy.tapCount >= 1 || Input.GetKey ("r")) {

			if (replacebutton.active) {

								if (target == lastcheckpoint) {
								} else {

										// currentSpeed is recomputed from wheel rpm at the next
										// Controle.
										currentSpeed=0;
										thisTransform.transform.rotation = lastcheckpoint.transform.rotation;
										// The car is placed 1 unit up and 2 along world z from the
										// checkpoint.
										thisTransform.transform.position = lastcheckpoint.transform.position + new Vector3 (0, 1, 2);
								}
								replacebuttonjoy.tapCount = 0;
						}
				}



		// The presets cycle 1 to 2 to 3 to 4 to 5 and back to 1, each setting SmoothFollow
		// distance, height and damping and saving the new mode to "cameramode".
		if (camchange.tapCount >= 1 || Input.GetKey("c")) {



						// Resetting camtimer in each branch is what stops the following branches
						// from also firing in the same step.
						if (cam1 == true && camtimer>1) {

								cam1 = false;
								cam2 = true;
						
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).distance = 7;
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).height = 1;
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).heightDamping = 2;
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).rotationDamping = 2;
								camtimer=0;
					PlayerPrefs.SetInt("cameramode", 2);
						}
						if (cam2 == true && camtimer>1) {
								cam2 = false;
								cam3 = true;
								
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).distance = 8;
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).height = 2f;
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).heightDamping = 2f;
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).rotationDamping = 2f;
								camtimer=0;
					PlayerPrefs.SetInt("cameramode", 3);
						}
						if (cam3 == true && camtimer>1) {
								cam3 = false;
								cam4 = true;
								
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).distance = 9;
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).height = 3;
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).heightDamping = 3;
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).rotationDamping = 2;
								camtimer=0;
					PlayerPrefs.SetInt("cameramode", 4);
						}
						if (cam4 == true&& camtimer>1) {
								cam4 = false;
								cam5 = true;
								
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).distance = 10;
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).height = 4;
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).heightDamping = 3;
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).rotationDamping = 2;
								camtimer=0;
					PlayerPrefs.SetInt("cameramode", 5);
						}

						if (cam5 == true&& camtimer>1) {
								cam1 = true;
								cam5 = false;
								
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).distance = 18;
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).height = 15;
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).heightDamping = 2;
								((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).rotationDamping = 2;
								camtimer=0;
					PlayerPrefs.SetInt("cameramode", 1);
						}

				}

        ((Camera)kamera1.GetComponent(typeof(Camera))).fieldOfView = 70f;



	// Keeps roncs in step with health; the texture is restored only when leaving the damaged
	// state.
	if (health > 50 && roncs) {
					
						renderer.material.mainTexture = textureoriginal [choosedcolor];
					roncs = false;
			}
			if (health < 50 && !roncs) {
					roncs = true;

			}
		// A local, so the fire made at death can be removed only within this same call.
		Transform deadFire = null;
			// Death path: spawns a broken wheel, hides one wheel mesh, adds fire raised 1 unit
			// above the car, and parents the camera to a new center object with SmoothFollow off,
			// so the camera stays fixed relative to the wreck.
			if (health < 1 && !dead) {//Dead

				if (currentSpeed > 0) {
						topSpeed = 0;
						dead = true;
					Instantiate (kaputtkerek, transform.position+new Vector3(1.5f,1.5f,3), Quaternion.identity);
						((MeshFilter)wheelFLTrans.GetComponent (typeof(MeshFilter))).mesh=ures;
					deadFire = (Transform)Instantiate (firedead, transform.position, Quaternion.identity);
					deadFire.parent=transform;
					Vector3 localPosition=deadFire.transform.localPosition;
					localPosition.y+=1;
					deadFire.transform.localPosition=localPosition;
						Transform camCenter = (Transform)Instantiate (centerforcam, transform.position+new Vector3(0,2,0), Quaternion.identity);
						
						camCenter.parent=transform;
						((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).enabled = false;
						((Transform)kamera1.GetComponent (typeof(Transform))).parent = camCenter;
			}

			if (currentSpeed < 0) {
					currentSpeed = 0;
					dead = true;
					Instantiate (kaputtkerek, transform.position+new Vector3(1.5f,1.5f,3), Quaternion.identity);
					((MeshFilter)wheelFRTrans.GetComponent (typeof(MeshFilter))).mesh=ures;
					deadFire = (Transform)Instantiate (firedead, transform.position, Quaternion.identity);
					deadFire.parent=transform;
					Vector3 localPosition=deadFire.transform.localPosition;
					localPosition.y+=1;
					deadFire.transform.localPosition=localPosition;
						Transform camCenter = (Transform)Instantiate (centerforcam, transform.position+new Vector3(0,2,0), Quaternion.identity);
						
						camCenter.parent=transform;
						((SmoothFollow)kamera1.GetComponent (typeof(SmoothFollow))).enabled = false;
						((Transform)kamera1.GetComponent (typeof(Transform))).parent = camCenter;
				}


		// Runs once, in the step the car dies: health is set to 0, "deadxtimes" rises by one and,
		// where there is a pause button, Gameended starts.
		if (dead) {
	
			if (currentSpeed > 0) {
					topSpeed = 0;
					maxReverseSpeed=0;
				}
				
				if (currentSpeed < 0) {
					topSpeed = 0;
						maxReverseSpeed=0;
				}
				health = 0;
				// The count is kept across sessions.
				PlayerPrefs.SetInt ("deadxtimes", PlayerPrefs.GetInt ("deadxtimes", 0) + 1);
			if(GameObject.Find ("pausebutton") && !pause)
				StartCoroutine (Gameended ());
		
		}
		}
		


		// The fire effect is removed only if health exceeds 10 in the same step it was made, since
		// deadFire is a local reset to null each step.
		if (health > 10) {

				if (deadFire)
						Destroy (deadFire.gameObject);
		}
		// The spawn point is found by tag "playerturbo", while the spawned effect gets the name
		// "playerturbo" so resetpowerups can find it by name. Every pickup stacks another +15 top
		// speed and +3 or +4 torque (the int Random.Range excludes its maximum).
		if (powerupspeed == true) {
				turbohova=GameObject.FindWithTag("playerturbo").transform;
		
						Transform turboEffect;
					
					turboEffect=(Transform) Instantiate (turbo, turbohova.position, turbohova.rotation); 
				turboEffect.localScale=turbohova.localScale;
				turboEffect.transform.parent=transform;
				turboEffect.name="playerturbo";
				print(0);
			
				
				rigidbody.centerOfMass=centerOfMass;
				topSpeed += 15;
				maxTorque +=Random.Range(3,5);
			powerupspeed=false;

		}
		// The effect is named "playerpajzs"; shielded stays true until resetpowerups removes it.
		if (powerupshield == true) {

		
			Transform shieldEffect;
					
			shieldEffect=(Transform) Instantiate (pajzs, pajzsomhelye.position, pajzsomhelye.rotation); 
			shieldEffect.localScale=pajzsomhelye.localScale;
			shieldEffect.transform.parent=transform;
			shieldEffect.name="playerpajzs";
				shielded=true;
				rigidbody.centerOfMass=centerOfMass;

			powerupshield=false;
			
		}

		// Adds 30, capped: 85 with maxhealth 100 becomes 100.
		if (poweruprepair == true) {

			
				health+=30;
			if(health>maxhealth)
				health=maxhealth;

			PlayerPrefs.SetInt ("hp", health);
			poweruprepair=false;
			
		}
	
		

		// The effect is parented to the rear-left wheel, so it turns with that wheel; each pickup
		// raises the "trident" pref count.
		if (poweruptrident == true) {
		
				Transform tridentEffect;

			tridentEffect=(Transform) Instantiate (trident,wheelRLTrans.transform.position,wheelRLTrans.transform.rotation);
			tridentEffect.parent=wheelRLTrans.transform;
			tridentEffect.name="playervilla";
		
						PlayerPrefs.SetInt ("trident", PlayerPrefs.GetInt ("trident", 0) + 1);

			rigidbody.centerOfMass=centerOfMass;

				poweruptrident=false;

		}

		// Finds effects by name and restores the baseline speed and torque, which also replaces a
		// water speed if the car is in water.
		if (resetpowerups == true) {
			if(GameObject.Find("playerturbo"))
				Destroy(GameObject.Find("playerturbo"));

			if(GameObject.Find("playerpajzs")){

			Destroy(GameObject.Find("playerpajzs"));
				shielded=false;
					}
			if(GameObject.Find("playervilla"))
				Destroy(GameObject.Find("playervilla"));


			topSpeed=topSpeedtemp;
			maxTorque=maxTorquetemp;

			resetpowerups=false;
			
		}

	}

	/// <summary>
	/// Any contact except Terrain spawns crash particles at the other object's position and, with
	/// sound on, a random clip.
	/// </summary>
	void OnCollisionEnter(Collision other)
	{
		if (!other.gameObject.CompareTag("Terrain")){
		Instantiate (crashingparticles, other.gameObject.transform.position, Quaternion.identity);
		if(hangos)
						playRandomSfx ();
		}

		// Obstacles tagged "hatraltato" and opponents tagged "ellenfel1" through "ellenfel18" each
		// deal HatraltatoDMG unless shielded or finished.
		if (other.gameObject.CompareTag("hatraltato")||other.gameObject.CompareTag("ellenfel1")||other.gameObject.CompareTag("ellenfel2")||other.gameObject.CompareTag("ellenfel3")|| other.gameObject.CompareTag("ellenfel4")||other.gameObject.CompareTag("ellenfel5")||other.gameObject.CompareTag("ellenfel6")||other.gameObject.CompareTag("ellenfel7")||other.gameObject.CompareTag("ellenfel8")||other.gameObject.CompareTag("ellenfel9")||other.gameObject.CompareTag("ellenfel10")|| other.gameObject.CompareTag("ellenfel11")|| other.gameObject.CompareTag("ellenfel12")|| other.gameObject.CompareTag("ellenfel13")|| other.gameObject.CompareTag("ellenfel14")|| other.gameObject.CompareTag("ellenfel15")|| other.gameObject.CompareTag("ellenfel16")|| other.gameObject.CompareTag("ellenfel17")|| other.gameObject.CompareTag("ellenfel18"))
					if (!shielded &&!finished) {
						health -= HatraltatoDMG;
		
						PlayerPrefs.SetInt ("hp", health);
				

				}
	
		// Unshielded explosions deal ExplnoshiedDMG; shielded ones still deal ExplshiedDMG.
		if (other.gameObject.CompareTag("explosion")) {
						if (hangos)
								playRandomSfx ();

						if (!shielded && !finished) {
								health -= ExplnoshiedDMG;
		
								PlayerPrefs.SetInt ("hp", health);
				
						}

						if (shielded && !finished) {
								health -=ExplshiedDMG;
		
								PlayerPrefs.SetInt ("hp", health);
				
						}

				}

		if (other.gameObject.CompareTag("tehen")) {
						if (hangos)
								playRandomSfx ();
	
						if (!shielded&&!finished) {
								health -= TehenDMG;
		
								PlayerPrefs.SetInt ("hp", health);
				
						}
				}

		if (other.gameObject.CompareTag("shield")) {
						if (hangos)
								playRandomSfx ();
	
						if (!shielded&&!finished) {
								health -= ShieldDMG;
		
								PlayerPrefs.SetInt ("hp", health);
				
						}
						
							Instantiate (crashingparticles, other.gameObject.transform.position, Quaternion.identity);
				}
		if (other.gameObject.CompareTag ("checkpoint2")) {
			if (hangos)
					playRandomSfx ();
				}

		//only for test scene

		if (other.gameObject.CompareTag("Untagged")) {
			if (hangos)
						playRandomSfx ();
			
			Instantiate (crashingparticles, other.gameObject.transform.position, Quaternion.identity);

		
		}
		// Lightning ignores the shield and is not written to the "hp" pref.
		if (other.gameObject.CompareTag("lightning")) {
			Transform electric=(Transform)Instantiate(electricity,transform.position,Quaternion.identity);
			electric.parent=transform;
			if(!finished)
			health-=LightningDMG;



			
		}

	}
	
	/// <summary>
	/// Lava sets health to 0, so the death path runs in the next FixedUpdate.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("lava")&&!finished) {
						health = 0;

				}
		// OnTriggerExit restores the baseline speed and torque for this trigger.
		if (other.gameObject.CompareTag("viz")) {
			topSpeed=topSpeedinwater;
		
			
		}
		if (other.gameObject.CompareTag("finish") && !finished) {
			// The player's place is 1 + the opponents that crossed the finish before.
			finished = true;
			vegzett = true;
			int helyezes = 1;
			// Counts opponents named "ellenfel1" up to "ellenfel" plus the "ellenfelekszama" pref,
			// skipping missing ones; with 3 opponents of which 2 have finished, the place is 3.
			for (int b = 1; b < PlayerPrefs.GetInt("ellenfelekszama")+1; b++)
				if (GameObject.Find("ellenfel"+b) && ((enemi_traktors)GameObject.Find("ellenfel"+b).GetComponent(typeof(enemi_traktors))).vegzett)
					helyezes++;
			((place)GameObject.Find("place").GetComponent(typeof(place))).placenumber = helyezes;
		}

	}

	//for safety
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.CompareTag("viz")) {
			topSpeed=topSpeedtemp;
			maxTorque=maxTorquetemp;
			
		}
		
	}

	/// <summary>
	/// Waits 4 seconds after death, then marks the pause menu as dead.
	/// </summary>
	public IEnumerator Gameended(){
			

		yield return new WaitForSeconds(4);


	((menupausebutton)GameObject.Find("pausebutton").GetComponent(typeof(menupausebutton))).dead=true;
		pause=true;
	}

	public virtual void playRandomSfx() {
		// The int Random.Range excludes its maximum, so any clip can be chosen; an empty array
		// makes the index throw.
		audio.clip = mySfx[Random.Range(0, mySfx.Length)];
		audio.Play();
	}



	/// <summary>
	/// Damage per hit: from 100 health, two unshielded explosions leave -20, which triggers the
	/// death path.
	/// </summary>
	public int HatraltatoDMG=5;
	public int ExplnoshiedDMG=60;
	public int ExplshiedDMG=10;
	public int TehenDMG=10;
	public int ShieldDMG=10;
	public int LightningDMG=50;

	//USER CONTROLE
	public virtual void Controle()
	{

		// With 6 standing in for 2π, this is the rear wheel's rim speed in km/h: radius 0.4 and
		// rpm 500 give 6*0.4*500*60/1000 = 72. The GUI labels this value "mph".
		currentSpeed = 6 * wheelRL.radius * wheelRL.rpm * 60 / 1000; // convert from meter/sec to kilometer/hour


		// Rounded and made non-negative: -12.4 becomes 12.
		currentSpeed=Mathf.Abs(Mathf.Round(currentSpeed));

		// Pitch is 0.5 plus twice the fraction of top speed, reaching 2.5 at top speed. It is
		// skipped once dead, when topSpeed has been set to 0.
		if(!dead)
			Motorvoice.audio.pitch =0.5f + Mathf.Abs(currentSpeed) / topSpeed*2;


		((GUIText)kmphgui.GetComponent (typeof(GUIText))).text = Mathf.Floor(currentSpeed) + " mph";

		// Torque is applied only below topSpeed and while the handbrake is not held; otherwise the
		// rear wheels coast.
		if (currentSpeed < topSpeed && currentSpeed > -maxReverseSpeed && !braked) {
						
				// At 2 per second, going from 0 to full throttle takes half a second.
				if (gaz.tapCount > 0 && elore<1) {
								elore += 2 * Time.deltaTime;


						}

				if (fek.tapCount > 0 && elore >-0.5f) {
								elore -= 2 * Time.deltaTime;
						
						}

				// Touch input uses the ramped elore; without touch, the keyboard "Vertical" axis
				// drives torque directly.
				if (gaz.tapCount > 0 || fek.tapCount>0) {

					wheelRR.motorTorque = maxTorque * elore;
					wheelRL.motorTorque = maxTorque * elore;
				} else {
					elore=0;
					wheelRR.motorTorque = maxTorque * Input.GetAxis("Vertical");
					wheelRL.motorTorque = maxTorque * Input.GetAxis("Vertical");
				}

		} else {
			
			wheelRR.motorTorque = 0;
			wheelRL.motorTorque = 0;

	}

		// Uses rigidbody speed in m/s, not the rounded currentSpeed.
		float speed = rigidbody.velocity.magnitude/lowestSteerAtSpeed;
		float steer = Mathf.Lerp(lowSpeedSteerAngel, highSpeedSteerAngel, speed);
		// Without tilt, a tapped steering stick takes priority over the "Horizontal" axis.
		if(!tiltcontrol){
			if(irany.tapCount>=1)
				steer *= irany.position.x;
			else
				steer *= Input.GetAxis("Horizontal");
		}
		// Tilt steering scales by the device's sideways acceleration times kormanyerzekenyseg.
		if (tiltcontrol)
				steer *=kormanyerzekenyseg * Input.acceleration.x;
					

		wheelFL.steerAngle = steer;
		wheelFR.steerAngle = steer;


	}
	
	/// <summary>
	/// For each wheel, casts a ray down by radius plus suspension distance. On a hit the mesh sits
	/// one radius above the hit point; on a miss it hangs at full suspension extension.
	/// </summary>
	public virtual void WheelPosition()
	{


		RaycastHit hit = new RaycastHit();
				Vector3 temp = new Vector3 ();


		if (wheelFL.isGrounded) {
						trackFL.SetActive (true);
				} else 
						trackFL.SetActive (false);
		// Checks if wheel is grounded using Raycast or the WheelCollider itself
		
				if (Physics.Raycast(wheelFL.transform.position, -wheelFL.transform.up, out hit, wheelFL.radius + wheelFL.suspensionDistance))
				{	

						temp = hit.point + (wheelFL.transform.up * wheelFL.radius);
				}
				else
						temp = wheelFL.transform.position - (wheelFL.transform.up * wheelFL.suspensionDistance);
	
		wheelFLTrans.position = temp;

		if (wheelFR.isGrounded) {
						trackFR.SetActive (true);
				} else 
						trackFR.SetActive (false);
				// Checks if wheel is grounded using Raycast or the WheelCollider itself
	
						if (Physics.Raycast (wheelFR.transform.position, -wheelFR.transform.up, out hit, wheelFR.radius + wheelFR.suspensionDistance)) {
								temp = hit.point + (wheelFR.transform.up * wheelFR.radius);
						} else
								temp = wheelFR.transform.position - (wheelFR.transform.up * wheelFR.suspensionDistance);
			
		wheelFRTrans.position = temp;


		if (wheelRL.isGrounded) {
						trackRL.SetActive (true);
				} else 
						trackRL.SetActive (false);
		// Checks if wheel is grounded using Raycast or the WheelCollider itself
		
				if (Physics.Raycast(wheelRL.transform.position, -wheelRL.transform.up, out hit, wheelRL.radius + wheelRL.suspensionDistance))
				{
						temp = hit.point + (wheelRL.transform.up * wheelRL.radius);
				}
				else
						temp = wheelRL.transform.position - (wheelRL.transform.up * wheelRL.suspensionDistance);
		
		wheelRLTrans.position = temp;

		if (wheelRR.isGrounded) {
						trackRR.SetActive (true);
				} else 
						trackRR.SetActive (false);
		// Checks if wheel is grounded using Raycast or the WheelCollider itself
		
				if (Physics.Raycast(wheelRR.transform.position, -wheelRR.transform.up, out hit, wheelRR.radius + wheelRR.suspensionDistance))
				{
						temp = hit.point + (wheelRR.transform.up * wheelRR.radius);
				}
				else
						temp = wheelRR.transform.position - (wheelRR.transform.up * wheelRR.suspensionDistance);
			
		wheelRRTrans.position = temp;

	}
	
	/// <summary>
	/// Above 1 km/h, brakes the front wheels, cuts rear torque and loosens rear grip so the car can
	/// skid. Releasing the button clears the front brakes and restores the baseline rear grip.
	/// </summary>
	public virtual void HandBrake()
	{
		if(Input.GetButton("Jump"))
			braked = true;
		else
			braked = false;

		if(braked)
        {
			if(currentSpeed > 1)
            {
                wheelFR.brakeTorque = maxBrakeTorque;
                wheelFL.brakeTorque = maxBrakeTorque;

                wheelRR.motorTorque = 0;
                wheelRL.motorTorque = 0;

                SetRearSlip(slipForwardFriction, slipSidewayFriction);
            }else if(currentSpeed < 0)
            {
                wheelRR.brakeTorque = maxBrakeTorque;
                wheelRL.brakeTorque = maxBrakeTorque;

                wheelRR.motorTorque = 0;
                wheelRL.motorTorque = 0;

                SetRearSlip(1, 1);
            }else{
                SetRearSlip(1, 1);
            }
		}else{

				wheelFR.brakeTorque = 0;
				wheelFL.brakeTorque = 0;

				SetRearSlip(myForwardFriction, mySidewayFriction);
		}
	}

	
	/// <summary>
	/// Front wheels get the skid stiffness only when currentSpeed is negative; otherwise they get
	/// the baseline.
	/// </summary>
	public virtual void ReverseSlip()
	{

		if(currentSpeed < 0)
			SetFrontSlip(slipForwardFriction, slipSidewayFriction);
		else
			SetFrontSlip(myForwardFriction, mySidewayFriction);
	}

	/// <summary>
	/// WheelFrictionCurve is a struct, so each curve is copied, changed and assigned back; changing
	/// the copy alone would not affect the wheel.
	/// </summary>
	public virtual void SetRearSlip(float currentForwardFriction, float currentSidewayFriction)
	{
		WheelFrictionCurve rrForward = wheelRR.forwardFriction;
		rrForward.stiffness = currentForwardFriction;
        wheelRR.forwardFriction = rrForward;
		WheelFrictionCurve rlForward = wheelRL.forwardFriction;
        rlForward.stiffness = currentForwardFriction;
        wheelRL.forwardFriction = rlForward;

		WheelFrictionCurve rrSideways = wheelRR.sidewaysFriction;
			rrSideways.stiffness = currentSidewayFriction;
        wheelRR.sidewaysFriction = rrSideways;
		WheelFrictionCurve rlSideways = wheelRL.sidewaysFriction;
        rlSideways.stiffness = currentSidewayFriction;
        wheelRL.sidewaysFriction = rlSideways;
	}
	
	/// <summary>
	/// Front-wheel counterpart of SetRearSlip, using the same copy-and-assign steps.
	/// </summary>
	public virtual void SetFrontSlip(float currentForwardFriction, float currentSidewayFriction)
	{
		WheelFrictionCurve frForward = wheelFR.forwardFriction;
		frForward.stiffness = currentForwardFriction;
        wheelFR.forwardFriction = frForward;
		WheelFrictionCurve flForward = wheelFL.forwardFriction;
        flForward.stiffness = currentForwardFriction;
        wheelFL.forwardFriction = flForward;

		WheelFrictionCurve frSideways = wheelFR.sidewaysFriction;
			frSideways.stiffness = currentSidewayFriction;
        wheelFR.sidewaysFriction = frSideways;
		WheelFrictionCurve flSideways = wheelFL.sidewaysFriction;
        flSideways.stiffness = currentSidewayFriction;
        wheelFL.sidewaysFriction = flSideways;
	}

	/// <summary>
	/// The declaration order matches the numbers 0 to 6 that Booster writes.
	/// </summary>
	public enum BoostTypes
	{
		none,powerupspeed,powerupshield,poweruprocket,poweruprepair,powerupmine,powerupthunder
	}

	//enabling boosts
	public virtual void Booster()
	{
		
		// Saves the inspector-chosen boost as its number in the "ActiveBoost" pref.
		if(ActiveBoost==BoostTypes.none)	
			PlayerPrefs.SetInt("ActiveBoost",0);
		if(ActiveBoost==BoostTypes.powerupspeed)
			PlayerPrefs.SetInt("ActiveBoost",1);
		if(ActiveBoost==BoostTypes.powerupshield)
			PlayerPrefs.SetInt("ActiveBoost",2);
		if(ActiveBoost==BoostTypes.poweruprocket)
			PlayerPrefs.SetInt("ActiveBoost",3);
		if(ActiveBoost==BoostTypes.poweruprepair)
			PlayerPrefs.SetInt("ActiveBoost",4);
		if(ActiveBoost==BoostTypes.powerupmine)
			PlayerPrefs.SetInt("ActiveBoost",5);
		if(ActiveBoost==BoostTypes.powerupthunder)
			PlayerPrefs.SetInt("ActiveBoost",6);
		
	}
}
