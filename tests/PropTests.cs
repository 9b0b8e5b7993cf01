/*
 * Tries the smaller scene scripts one at a time: a mine button, a poison crate, a breakable prop,
 * a camera-facing sign and press indicators. Each test adds the script to a fresh object and
 * drives it with frames and tagged hits.
 */
using UnityEngine;
using Xunit;

public class PropTests
{
	racelevel level = racelevel.Build();

	[Fact]
	public void FireButtonDropsAMineAndHidesThePoisonButton()
	{
		GameObject.Find("mineposition").transform.position = new Vector3(0, 0, -3);
		poisonbutton button = racelevel.obj("poisonbutton", "poisonbutton").AddComponent<poisonbutton>();
		button.mine = Host.Prefab("mine").transform;
		// Fire1 drops the mine at the mineposition marker, z -3, and the button hides itself.
		Host.Frame();
		Input.down.Add("Fire1");
		Host.Frame();
		Assert.Equal(-3, GameObject.Find("mine(Clone)").transform.position.z);
		Assert.False(button.gameObject.activeSelf);
	}

	[Fact]
	public void PoisonCrateCloudsOnAHitOnceEverySeventyOneFrames()
	{
		poisoncrate crate = racelevel.obj("crate").AddComponent<poisoncrate>();
		crate.felho = Host.Prefab("felho").transform;
		// A cloud needs 71 frames since the last one. A hit at frame 70 gives none, a hit at 71
		// gives one, and a second hit in that frame gives none.
		Host.Frames(70);
		play.Hit(crate, "Terrain");
		Assert.Equal(0, play.Count("felho(Clone)"));
		Host.Frame();
		play.Hit(crate, "Terrain");
		play.Hit(crate, "Terrain");
		Assert.Equal(1, play.Count("felho(Clone)"));
		Host.Frames(70);
		play.Hit(crate, "Terrain");
		Assert.Equal(1, play.Count("felho(Clone)"));
		Host.Frame();
		play.Hit(crate, "Terrain");
		Assert.Equal(2, play.Count("felho(Clone)"));
	}

	[Fact]
	public void AVehicleHitKnocksAPropLooseOnceAndItIsRemovedLater()
	{
		fadestroyed prop = racelevel.obj("fence").AddComponent<fadestroyed>();
		prop.suly = 500;
		prop.mit = Host.Prefab("splinters").transform;
		Host.Frame();
		// A terrain hit leaves the prop in place. A vehicle hit gives it a rigidbody of mass suly,
		// 500, a timed destructor and one splinter effect at height 3. It also removes the script,
		// so later hits do nothing, and the prop goes after 10 s.
		play.Hit(prop, "Terrain");
		Assert.Null(prop.GetComponent<Rigidbody>());
		play.Hit(prop, "ellenfel2");
		GameObject fence = prop.gameObject;
		Host.Frame();
		play.Hit(fence.transform, "Player");
		Assert.Equal(500, fence.rigidbody.mass);
		Assert.NotNull(fence.GetComponent<FarObjectDestructorTimed>());
		Assert.Null(fence.GetComponent<fadestroyed>());
		Assert.Equal(3, GameObject.Find("splinters(Clone)").transform.position.y);
		Assert.Equal(1, play.Count("splinters(Clone)"));
		Host.Seconds(9.9f);
		Assert.True(fence);
		Host.Seconds(0.2f);
		Assert.False(fence);
	}

	[Fact]
	public void FacesTheCamera()
	{
		facetocamera sign = racelevel.obj("sign").AddComponent<facetocamera>();
		level.kamera.transform.position = new Vector3(10, 0, 0);
		Host.Frame();
		// The sign at the origin turns its forward axis toward the camera at x 10.
		Assert.Equal(1, sign.transform.forward.x, 3);
	}

	[Fact]
	public void IndicatorsAreYellowWhilePressedAndGreyOtherwise()
	{
		// Pressed controls turn half-transparent yellow and released ones quarter-alpha grey. A
		// steering x of -0.4 lights the left image and 0.4 the right.
		Color yellow = new Color(1, 1, 0, 0.5f), grey = new Color(0.5f, 0.5f, 0.5f, 0.25f);
		pressindicator2 gas = racelevel.obj("gasindicator").AddComponent<pressindicator2>();
		gas.gomb = level.gaz;
		gas.gombkep = level.gaz.guiTexture;
		pressindicatorleftright steer = racelevel.obj("steerindicator").AddComponent<pressindicatorleftright>();
		steer.gomb = level.irany;
		steer.gombkepjobb = racelevel.obj("right").AddComponent<GUITexture>();
		steer.gombkepbal = racelevel.obj("left").AddComponent<GUITexture>();
		level.gaz.tapCount = 1;
		level.irany.tapCount = 1;
		level.irany.position = new Vector2(-0.4f, 0);
		level.Frame();
		Assert.Equal(yellow, gas.gombkep.color);
		Assert.Equal(yellow, steer.gombkepbal.color);
		Assert.Equal(grey, steer.gombkepjobb.color);
		level.irany.position = new Vector2(0.4f, 0);
		Host.Frame();
		Assert.Equal(yellow, steer.gombkepjobb.color);
		Assert.Equal(grey, steer.gombkepbal.color);
		level.gaz.tapCount = 0;
		level.irany.tapCount = 0;
		Host.Frame();
		Assert.Equal(grey, gas.gombkep.color);
		Assert.Equal(grey, steer.gombkepjobb.color);
	}
}
