/*
 * Drives the player's tractor through touch buttons, input axes, tilt and held keys. It checks
 * wheel torque, steering, braking, camera modes, the return to the checkpoint, damage and lava
 * death. Wheels 0 and 1 steer and brake, while 2 and 3 take motor torque. A touch control is
 * pressed by setting its tapCount and released by setting it back to 0.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
	racelevel level = racelevel.Build();

	[Fact]
	public void GasRampsRearTorqueAndTheSpeedIsShown()
	{
		level.Frame();
		// The first gas frame gives 4 percent of the full torque of 20, which is 0.8, and one
		// second reaches 20. A rear-wheel rpm of 500 shows as 72 mph.
		level.gaz.tapCount = 1;
		Host.Frame();
		Assert.Equal(20 * 0.04f, level.wheels[2].motorTorque, 3);
		Host.Seconds(1);
		Assert.InRange(level.wheels[3].motorTorque, 20, 20.1f);
		level.gaz.tapCount = 0;
		level.wheels[2].rpm = 500;
		Host.Frame();
		Assert.Equal("72 mph", level.kmphgui.guiText.text);
	}

	[Fact]
	public void BrakeReversesVerticalAxisDrivesAndTopSpeedCutsTorque()
	{
		level.Frame();
		// Braking ramps toward -10, half the forward torque. A Vertical axis of 0.5 gives 10, and
		// rpm 460 counts as top speed, which cuts the torque to 0.
		level.fek.tapCount = 1;
		Host.Seconds(1);
		Assert.InRange(level.wheels[2].motorTorque, -10.5f, -9.5f);
		level.fek.tapCount = 0;
		Input.axes["Vertical"] = 0.5f;
		Host.Frame();
		Assert.Equal(10, level.wheels[2].motorTorque);
		level.wheels[2].rpm = 460;
		Host.Frame();
		Assert.Equal(0, level.wheels[2].motorTorque);
	}

	[Fact]
	public void SteeringFollowsStickAxisOrTiltAndNarrowsWithSpeed()
	{
		level.Frame();
		level.irany.tapCount = 1;
		// Stick x 0.5 gives 15 degrees. At a speed of 20 the angle narrows to a third, 5 degrees,
		// and full-left Horizontal then gives -10.
		level.irany.position = new Vector2(0.5f, 0);
		Host.Frame();
		Assert.Equal(15, level.wheels[0].steerAngle, 3);
		level.player.rigidbody.velocity = new Vector3(0, 0, 20);
		Host.Frame();
		Assert.Equal(5, level.wheels[1].steerAngle, 3);
		level.irany.tapCount = 0;
		Input.axes["Horizontal"] = -1;
		Host.Frame();
		Assert.Equal(-10, level.wheels[0].steerAngle, 3);

		level = racelevel.Build();
		PlayerPrefs.SetInt("controlset", 1);
		// Control set 1 steers by tilt: 30 times 1.3 times an x acceleration of 0.5 gives 19.5
		// degrees.
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Host.Frame();
		Assert.Equal(30 * 1.3f * 0.5f, level.wheels[0].steerAngle, 3);
	}

	[Fact]
	public void JumpBrakesTheFrontAndMakesTheRearSlip()
	{
		level.Frame();
		level.wheels[2].rpm = 200;
		// Holding Jump brakes the front wheels with 100, cuts rear torque and drops rear forward
		// grip to 0.05. Releasing it restores brake 0 and grip 1.
		Input.held.Add("Jump");
		Host.Frame();
		Assert.Equal(100, level.wheels[0].brakeTorque);
		Assert.Equal(0, level.wheels[2].motorTorque);
		Assert.Equal(0.05f, level.wheels[3].forwardFriction.stiffness);
		Input.held.Remove("Jump");
		Host.Frame();
		Assert.Equal(0, level.wheels[1].brakeTorque);
		Assert.Equal(1, level.wheels[2].sidewaysFriction.stiffness);
	}

	[Fact]
	public void CameraStepsOncePerSecondAndTheModeIsStored()
	{
		level.Frame();
		SmoothFollow follow = level.kamera.GetComponent<SmoothFollow>();
		Input.held.Add("c");
		// Holding c steps the mode once per second through 3, 4, 5, 1 and 2, each with its own
		// follow distance, and stores the mode. Mode 5 gives a distance of 10.
		float[] distances = { 8, 9, 10, 18, 7 };
		int[] modes = { 3, 4, 5, 1, 2 };
		for (int a = 0; a < 5; a++)
		{
			Host.Seconds(1.02f);
			Assert.Equal(distances[a], follow.distance);
			Assert.Equal(modes[a], PlayerPrefs.GetInt("cameramode"));
		}

		level = racelevel.Build();
		PlayerPrefs.SetInt("cameramode", 4);
		level.cambutton.tapCount = 1;
		Host.Seconds(1.1f);
		Assert.Equal(10, level.kamera.GetComponent<SmoothFollow>().distance);
	}

	[Fact]
	public void ReplaceButtonPutsTheCarAtTheLastCheckpoint()
	{
		level.Frame();
		level.traki.lastcheckpoint.rotation = Quaternion.Euler(0, 90, 0);
		// The car lands at (0, 1, 102) facing 90 degrees, and tapCount is cleared so the button
		// acts once. With the button inactive, the r key does not move the car.
		level.replacebutton.tapCount = 1;
		Host.Frame();
		Assert.Equal(new Vector3(0, 1, 102).ToString(), level.player.transform.position.ToString());
		Assert.Equal(90, level.player.transform.rotation.eulerAngles.y, 2);
		Assert.Equal(0, level.replacebutton.tapCount);

		level.replacebutton.gameObject.SetActive(false);
		level.player.transform.position = Vector3.zero;
		play.Press("r");
		Assert.Equal(0, level.player.transform.position.z);
	}

	[Fact]
	public void TaggedHitsCostTheirDamageAndAShieldBlocksOrCutsThem()
	{
		level.Frame();
		string[] tags = { "hatraltato", "ellenfel2", "explosion", "tehen", "shield", "lightning" };
		// These are each tag's costs without and with the shield: explosion drops from 60 to 10,
		// lightning stays at 50, and the rest are blocked.
		int[] bare = { 5, 5, 60, 10, 10, 50 };
		int[] shielded = { 0, 0, 10, 0, 0, 50 };
		for (int a = 0; a < tags.Length; a++)
		{
			level.traki.health = 100;
			level.traki.shielded = false;
			play.Hit(level.traki, tags[a]);
			Assert.Equal(100 - bare[a], level.traki.health);
			level.traki.health = 100;
			level.traki.shielded = true;
			play.Hit(level.traki, tags[a]);
			Assert.Equal(100 - shielded[a], level.traki.health);
		}
		Assert.Equal(90, PlayerPrefs.GetInt("hp"));
		Host.Frame();
		Assert.Equal("50%", level.healthgui.guiText.text);
	}

	[Fact]
	public void WaterCapsTopSpeedUntilLeft()
	{
		level.Frame();
		play.Touch(level.traki, "viz");
		Assert.Equal(35, level.traki.topSpeed);
		level.player.SendMessage("OnTriggerExit", racelevel.obj("water", "viz").AddComponent<Collider>());
		Assert.Equal(65, level.traki.topSpeed);
	}

	[Fact]
	public void LavaKillsOnceMovingAndRestartIsOfferedFourSecondsLater()
	{
		level.Frame();
		// Lava kills only once the car moves under gas. The Restart button appears 4 s later and
		// loads a level.
		play.Touch(level.traki, "lava");
		Host.Frame();
		Assert.False(level.traki.dead);
		level.gaz.tapCount = 1;
		level.Seconds(0.5f);
		Assert.True(level.traki.dead);
		Assert.Equal(level.traki.ures, level.traki.wheelFLTrans.GetComponent<MeshFilter>().mesh);
		Assert.Equal(level.player.transform, GameObject.Find("firedead(Clone)").transform.parent);
		Assert.Equal("centerforcam(Clone)", level.kamera.transform.parent.name);
		Assert.False(level.kamera.GetComponent<SmoothFollow>().enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("deadxtimes"));
		Assert.DoesNotContain("Restart", GUI.labels);
		Host.Seconds(4);
		Assert.True(level.pausebutton.GetComponent<menupausebutton>().dead);
		Assert.Contains("Restart", GUI.labels);
		Host.Click("Restart");
		Assert.Equal(1, Application.levelsLoaded);
	}
}
