/*
 * Builds the race scene in memory: stored race settings, the player's tractor with four wheels,
 * the touch buttons and HUD texts, the camera, two opponents heading for one shared target, a
 * repair pickup, a finish line and the result screen. Build fills the fields on each game script
 * with references to the objects created here, and gives those objects the names and tags set
 * here. Frame and Seconds then play the scene. Each frame nudges the wheel rpm toward the applied
 * torque before the host runs the scripts.
 */
using UnityEngine;

// The race level laid out as the scripts expect it: names, tags and the fields the level sets.
public class racelevel
{
	public GameObject player;
	public new_traki_control traki;
	public WheelCollider[] wheels;
	public Joystick gaz, fek, irany, cambutton, replacebutton;
	public GameObject kamera, healthgui, kmphgui, pausebutton, guimessage, powerupbutton, powerupname;
	public enemi_traktors[] ellenfelek = new enemi_traktors[2];
	public GameObject pickup, finish, firsttarget, place, outof, flag, nextthing;

	/// <summary>
	/// Every object gets a tag, "Untagged" when none is given, and enters the scene as soon as it
	/// is made.
	/// </summary>
	public static GameObject obj(string name, string tag = "Untagged")
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		return o;
	}

	/// <summary>
	/// Host.Prefab takes the object back out of the scene, so its scripts never run and it serves
	/// only as a template to instantiate.
	/// </summary>
	static Transform prefab(string name)
	{
		return Host.Prefab(name).transform;
	}

	static GameObject mesh(string name, Transform parent)
	{
		GameObject o = obj(name);
		o.transform.parent = parent;
		o.AddComponent<MeshFilter>();
		return o;
	}

	/// <summary>
	/// The button object is both named and tagged with the given tag and carries a GUITexture
	/// beside its Joystick.
	/// </summary>
	static Joystick joystick(string tag)
	{
		GameObject o = obj(tag, tag);
		o.AddComponent<GUITexture>();
		return o.AddComponent<Joystick>();
	}

	static GUIText text(string name, string tag = "Untagged")
	{
		return obj(name, tag).AddComponent<GUIText>();
	}

	public static racelevel Build()
	{
		// Reset comes first because it clears PlayerPrefs and the scene, so the settings below
		// must be stored after it and before the first Frame runs any script.
		Host.Reset();
		// Two opponents, matching the two enemi_traktors built below.
		PlayerPrefs.SetInt("ellenfelekszama", 2);
		PlayerPrefs.SetInt("difficulty", 30);
		PlayerPrefs.SetInt("particles", 1);
		PlayerPrefs.SetInt("racemode", 1);
		PlayerPrefs.SetInt("raceselected", 1);
		PlayerPrefs.SetInt("raceunlocked", 1);
		racelevel level = new racelevel();

		level.player = obj("Player", "Player");
		level.player.AddComponent<Renderer>();
		level.player.AddComponent<Rigidbody>();
		level.player.AddComponent<AudioSource>();
		level.player.AddComponent<Collider>();
		new_traki_control traki = level.traki = level.player.AddComponent<new_traki_control>();
		traki.maxhealth = 100;
		traki.textureoriginal = new Texture[] { new Texture() };
		traki.mySfx = new AudioClip[] { new AudioClip() };
		traki.Motorvoice = obj("Motorvoice");
		traki.Motorvoice.AddComponent<AudioSource>();
		traki.lastcheckpoint = obj("checkpoint").transform;
		// The last checkpoint sits 100 units ahead of the origin along z.
		traki.lastcheckpoint.position = new Vector3(0, 0, 100);
		traki.crashingparticles = prefab("crashingparticles");
		traki.firedead = prefab("firedead");
		traki.kaputtkerek = prefab("kaputtkerek");
		traki.centerforcam = prefab("centerforcam");
		traki.pajzs = prefab("pajzs");
		traki.turbo = prefab("turbo");
		traki.trident = prefab("trident");
		traki.electricity = prefab("electricity");
		traki.pajzsomhelye = obj("pajzsomhelye").transform;
		traki.ures = new Mesh();
		level.wheels = new WheelCollider[4];
		Transform[] meshes = new Transform[4];
		GameObject[] tracks = new GameObject[4];
		// Index 0 to 3 follows sides, and the lines that fill the wheel, mesh and track fields use
		// the same order.
		string[] sides = { "FL", "FR", "RL", "RR" };
		for (int a = 0; a < 4; a++)
		{
			level.wheels[a] = obj("wheel" + sides[a]).AddComponent<WheelCollider>();
			level.wheels[a].radius = 0.4f;
			// Wheel meshes are children of the player, while colliders and tracks stay loose
			// objects.
			meshes[a] = mesh("wheel" + sides[a] + "mesh", level.player.transform).transform;
			tracks[a] = obj("track" + sides[a]);
		}
		traki.wheelFL = level.wheels[0]; traki.wheelFR = level.wheels[1]; traki.wheelRL = level.wheels[2]; traki.wheelRR = level.wheels[3];
		traki.wheelFLTrans = meshes[0]; traki.wheelFRTrans = meshes[1]; traki.wheelRLTrans = meshes[2]; traki.wheelRRTrans = meshes[3];
		traki.trackFL = tracks[0]; traki.trackFR = tracks[1]; traki.trackRL = tracks[2]; traki.trackRR = tracks[3];

		level.gaz = joystick("gazbutton");
		level.fek = joystick("fekbutton");
		level.irany = joystick("iranybutton");
		level.cambutton = joystick("cambutton");
		level.replacebutton = joystick("replacebutton");
		level.healthgui = text("health", "health").gameObject;
		level.healthgui.AddComponent<healthgui>();
		obj("menjvissza", "menjvissza");
		level.kmphgui = text("kmphgui", "kmphgui").gameObject;
		level.kamera = obj("MainCamera", "MainCamera");
		level.kamera.AddComponent<Camera>();
		level.kamera.AddComponent<SmoothFollow>();
		level.pausebutton = obj("pausebutton");
		level.pausebutton.AddComponent<menupausebutton>();
		level.guimessage = text("GUImessage").gameObject;
		// The message script writes to the GUIText on its own object.
		level.guimessage.AddComponent<message>().szoveg = level.guimessage.guiText;
		level.powerupname = text("powerupname").gameObject;
		level.powerupbutton = obj("powerupbutton");
		level.powerupbutton.AddComponent<GUITexture>();
		level.powerupbutton.AddComponent<Joystick>();
		powerupbutton button = level.powerupbutton.AddComponent<powerupbutton>();
		// Names and textures are parallel arrays of seven entries, and each texture is named after
		// the power-up at its index, 0 being "none".
		button.powerupnames = new string[] { "none", "Turbo", "Shield", "3 Rockets", "Repair", "3 Mines", "Lightning" };
		button.poweruptextures = new Texture[7];
		for (int a = 0; a < 7; a++)
			button.poweruptextures[a] = new Texture { name = button.powerupnames[a] };
		button.powerupname = level.powerupname;
		button.villam = prefab("villam");
		button.rocket = prefab("rocket");
		button.mine = prefab("mine");
		obj("powerupsfx").AddComponent<AudioSource>();
		obj("mineposition", "mineposition");
		obj("cameratarget");
		obj("turbohova", "playerturbo");

		level.firsttarget = obj("start", "first_target");
		GameObject target = obj("target");
		target.transform.position = new Vector3(0, 0, 500);
		// b runs 1 and 2, naming and tagging each opponent "ellenfel"+b and storing it at index
		// b-1. b = 2 starts at (60, 0, -20), farther along x and farther back than b = 1 at (30,
		// 0, -10).
		for (int b = 1; b <= 2; b++)
		{
			GameObject o = obj("ellenfel" + b, "ellenfel" + b);
			o.transform.position = new Vector3(b * 30, 0, -b * 10);
			o.AddComponent<AudioSource>();
			o.AddComponent<Rigidbody>();
			enemi_traktors e = level.ellenfelek[b - 1] = o.AddComponent<enemi_traktors>();
			e.target = target.transform;
			e.alaptest = mesh("test", o.transform);
			e.alaptest.AddComponent<Renderer>();
			// Each current part is also stored as its alap field, so both refer to one mesh
			// object.
			e.hatsokerek = e.alaphatsokerek = mesh("hatsokerek", o.transform);
			e.jobbelsosokerek = e.alapjobbelsosokerek = mesh("jobbelsosokerek", o.transform);
			e.balelsokerek = e.alapbalelsosokerek = mesh("balelsokerek", o.transform);
			e.jobbelsoto = e.jobbelsosokerek.transform;
			e.balelsoto = e.balelsokerek.transform;
			e.balsar = obj("balsar");
			e.jobbsar = obj("jobbsar");
			e.porfelho = obj("porfelho");
			e.motorhang = obj("motorhang");
			e.motorhang.AddComponent<AudioSource>();
			e.lodkozeltest = new Mesh { name = "kozeltest" };
			e.lodtavoltest = new Mesh { name = "tavoltest" };
			e.lodtavolabbitest = new Mesh { name = "tavolabbitest" };
			e.ures = new Mesh { name = "ures" };
			e.fire = e.firedead = prefab("fire");
			e.crashingparticles = prefab("crashingparticles");
			e.kaputtkerek = prefab("kaputtkerek");
			e.electricity = prefab("electricity");
			e.trident = prefab("trident");
			e.pajzs = prefab("pajzs");
			e.turbo = prefab("turbo");
			e.mine = prefab("mine").gameObject;
			e.rocket = prefab("rocket").gameObject;
			e.poisoncrate = prefab("poisoncrate").gameObject;
			// All four attachment points are the opponent's own transform.
			e.pajzsomhelye = e.turbomhova = e.segg = e.orr = o.transform;
			enemi_traktors_randomtexture szin = o.AddComponent<enemi_traktors_randomtexture>();
			szin.textures = new Texture[] { new Texture { name = "red" }, new Texture { name = "blue" }, new Texture { name = "green" } };
			szin.alaptest = e.alaptest;
			szin.ezazellenseg = o;
		}

		level.pickup = obj("extra_health");
		level.pickup.transform.position = new Vector3(0, 0, 20);
		level.pickup.AddComponent<extra_health>();
		// The finish carries a Collider so the example can hand it to OnTriggerEnter.
		level.finish = obj("finishline", "finish");
		level.finish.AddComponent<Collider>();

		level.place = obj("place");
		level.place.AddComponent<GUITexture>();
		place result = level.place.AddComponent<place>();
		result.places = new Texture[5];
		// Result textures are named place0 to place4, which the example prints as the result.
		for (int a = 0; a < 5; a++)
			result.places[a] = new Texture { name = "place" + a };
		result.flag = level.flag = obj("flag");
		result.outof = level.outof = text("outof").gameObject;
		result.guitop = obj("guitop");
		result.guibottom = obj("guibottom");
		result.guicontrols = obj("guicontrols");
		result.loadingscreen = obj("loadingscreen");
		result.nextthing = level.nextthing = obj("nextthing");
		level.nextthing.AddComponent<racelauncher>();
		// Parallel per-race arrays, three entries each.
		result.raceslist = new string[] { "race1", "race2", "race3" };
		result.difficulty = new int[] { 10, 20, 30 };
		result.ellenfelekszama = new int[] { 2, 3, 4 };
		result.racetype = new int[] { 0, 0, 1 };
		// These start inactive, so GameObject.Find and the frame loop skip them until something
		// activates them. That includes the racelauncher on nextthing.
		result.flag.SetActive(false);
		result.outof.SetActive(false);
		result.loadingscreen.SetActive(false);
		result.nextthing.SetActive(false);
		return level;
	}

	// One frame of play. No physics: each wheel's rpm follows the torque the script applied.
	public void Frame()
	{
		// Each frame closes deltaTime of the gap to motorTorque*20. At 0.02 s and torque 50 the
		// target is 1000, so rpm goes 0, 20, 39.6 and on. The torque read here is the one the
		// scripts set in the previous frame.
		foreach (WheelCollider w in wheels) w.rpm += (w.motorTorque * 20 - w.rpm) * Time.deltaTime;
		Host.Frame();
	}

	public void Seconds(float seconds)
	{
		// Steps through Frame rather than Host.Seconds, so the wheel rpm also updates. 3 s at 0.02
		// s is about 150 frames, and float sums of t may add one more.
		for (float t = 0; t < seconds; t += Time.deltaTime)
			Frame();
	}
}
