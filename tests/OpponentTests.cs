/*
 * Drives the opponent tractors of a built race level through frames and simulated seconds, and
 * checks their speed tuning, steering, detail meshes, damage, death, respawning, weapons and body
 * colour. e is the level's first opponent. Most tests call level.Frame first so that start-up runs
 * before any values are changed. Preferences written between Build and that first frame still take
 * effect.
 */
using UnityEngine;
using Xunit;

public class OpponentTests
{
	racelevel level = racelevel.Build();
	enemi_traktors e;

	public OpponentTests()
	{
		e = level.ellenfelek[0];
	}

	[Fact]
	public void DifficultyScalesTheOpponent()
	{
		// With no difficulty stored, the step is 0.022, the top speed 19 and the average 18;
		// difficulty 0 gives 0.01, 9 and 8. The second opponent is checked afterwards because e
		// belongs to the old level.
		level.Frame();
		Assert.Equal(0.022f, e.gyorsulas, 4);
		Assert.Equal(19, e.maxSpeed, 3);
		Assert.Equal(18, e.atlagspeed, 3);
		level = racelevel.Build();
		PlayerPrefs.SetInt("difficulty", 0);
		level.Frame();
		Assert.Equal(0.01f, level.ellenfelek[1].gyorsulas, 4);
		Assert.Equal(9, level.ellenfelek[1].maxSpeed, 3);
		Assert.Equal(8, level.ellenfelek[1].atlagspeed, 3);
	}

	[Fact]
	public void OpponentSpeedsUpTurnsAndDrivesTowardTarget()
	{
		level.Frame();
		Host.Seconds(20);
		Assert.InRange(e.speed, 18, 18.03f);
		Assert.InRange(e.transform.forward.z, 0.95f, 1);
		Assert.True(e.transform.position.z > 100);
		// Pitch is 0.5 plus twice the speed ratio, about 2.39 at a speed of 18 out of 19.
		Assert.Equal(0.5f + e.speed / e.maxSpeed * 2, e.motorhang.audio.pitch, 3);
	}

	[Fact]
	public void TheSpeedCapIsMaxSpeedOnlyNearThePlayer()
	{
		level.Frame();
		// At z 5 the limit is maxSpeed 19, so 18.5 grows by one step to 18.522; at z 30 the speed
		// falls straight back to the average of 18.
		e.speed = 18.5f;
		e.transform.position = new Vector3(0, 0, 5);
		Host.Frame();
		Assert.Equal(18.522f, e.speed, 3);
		e.transform.position = new Vector3(0, 0, 30);
		Host.Frame();
		Assert.Equal(18, e.speed, 3);
	}

	[Fact]
	public void MeshesFollowTheDistanceBands()
	{
		level.Frame();
		// The bands are: 5 gives the close body, 20 the far one, 50 the farther one and 100 ures,
		// with dust only in the first two. Later, particles off hides dust even at 5, and pcmode
		// shifts the bands outward.
		float[] distances = { 5, 20, 50, 100 };
		Mesh[] bodies = { e.lodkozeltest, e.lodtavoltest, e.lodtavolabbitest, e.ures };
		bool[] dust = { true, true, false, false };
		for (int a = 0; a < 4; a++)
		{
			e.transform.position = new Vector3(0, 0, distances[a]);
			Host.Frame();
			Assert.Equal(bodies[a], e.alaptest.GetComponent<MeshFilter>().mesh);
			Assert.Equal(dust[a], e.porfelho.activeSelf);
		}

		level = racelevel.Build();
		PlayerPrefs.SetInt("particles", 0);
		e = level.ellenfelek[0];
		e.pcmode = true;
		e.transform.position = new Vector3(0, 0, 350);
		level.ellenfelek[1].transform.position = new Vector3(0, 0, 5);
		level.Frame();
		Assert.False(level.ellenfelek[1].porfelho.activeSelf);
		Assert.Equal(e.lodtavolabbitest, e.alaptest.GetComponent<MeshFilter>().mesh);
		e.transform.position = new Vector3(0, 0, 150);
		Host.Frame();
		Assert.Equal(e.lodkozeltest, e.alaptest.GetComponent<MeshFilter>().mesh);
		Assert.False(e.porfelho.activeSelf);
	}

	[Fact]
	public void HitsCostHealthAndAShieldHalvesThem()
	{
		level.Frame();
		string[] tags = { "hatraltato", "explosion", "tehen" };
		float[] costs = { 5, 30, 10 };
		// Only e is shielded, so the second opponent loses 5, 30 and 10, and e loses half of each.
		play.Touch(e, "extrashield");
		for (int a = 0; a < 3; a++)
		{
			e.health = 100;
			play.Hit(level.ellenfelek[1], tags[a]);
			play.Hit(e, tags[a]);
			Assert.Equal(100 - costs[a], level.ellenfelek[1].health);
			Assert.Equal(100 - costs[a] / 2, e.health);
			level.ellenfelek[1].health = 100;
		}
		e.health = 100;
		play.Hit(e, "lightning");
		play.Hit(e, "lightning");
		Assert.Equal(50, e.health);
		Assert.Equal(e.transform, GameObject.Find("electricity(Clone)").transform.parent);
	}

	[Fact]
	public void WeakOpponentSlowsAndADeadOneStopsAndBurnsOnce()
	{
		level.Frame();
		// Health 24 cuts the top speed to 16. Lava then kills within a second, and the fire and
		// the broken wheel spawn once even though frames keep running.
		e.health = 24;
		Host.Frame();
		Assert.Equal(16, e.maxSpeed);
		play.Touch(e, "lava");
		Host.Seconds(1);
		Assert.True(e.dead);
		Assert.Equal(0, e.speed);
		Assert.Null(e.jobbelsosokerek.GetComponent<MeshFilter>().mesh);
		Assert.Equal(1, play.Count("fire(Clone)"));
		Assert.Equal(1, play.Count("kaputtkerek(Clone)"));
	}

	[Fact]
	public void TippedOverSixSecondsInTheFarBandRespawns()
	{
		// Rolled 90 degrees at z 50 with the first target at z -50, the opponent waits 6 s, then
		// moves to (0, 1, -52) and loses 5 health. At z 20 it is never moved.
		level.firsttarget.transform.position = new Vector3(0, 0, -50);
		level.Frame();
		e.transform.rotation = Quaternion.Euler(0, 0, 90);
		e.transform.position = new Vector3(0, 0, 50);
		Host.Seconds(5.9f);
		Assert.Equal(50, e.transform.position.z, 2);
		Host.Seconds(0.2f);
		Assert.Equal(new Vector3(0, 1, -52).ToString(), e.transform.position.ToString());
		Assert.Equal(95, e.health);

		e.transform.rotation = Quaternion.Euler(0, 0, 90);
		e.transform.position = new Vector3(0, 0, 20);
		Host.Seconds(8);
		Assert.Equal(20, e.transform.position.z, 2);
	}

	[Fact]
	public void PickupsAndWeapons()
	{
		level.Frame();
		float top = e.maxSpeed;
		play.Touch(e, "extraspeed");
		play.Touch(e, "extratrident");
		Assert.Equal(top + 1, e.maxSpeed);
		Assert.Equal(e.transform, GameObject.Find("turbo(Clone)").transform.parent);
		Assert.Equal(e.hatsokerek.transform, GameObject.Find("trident(Clone)").transform.parent);
		Host.Frame();
		Assert.Null(GameObject.Find("extraspeedthing"));
		Assert.Null(GameObject.Find("extratridentthing"));

		// One mine and one rocket appear by 7.1 s and a second of each by 21.1 s, after which both
		// flags are cleared.
		e.mineing = true;
		level.ellenfelek[1].rocketing = true;
		Host.Seconds(7.1f);
		Assert.Equal(1, play.Count("mine(Clone)"));
		Assert.Equal(1, play.Count("rocket(Clone)"));
		Host.Seconds(14);
		Assert.Equal(2, play.Count("mine(Clone)"));
		Assert.Equal(2, play.Count("rocket(Clone)"));
		Assert.False(e.mineing || level.ellenfelek[1].rocketing);

		e.poisoning = true;
		e.shootingtimer = 0;
		Host.Seconds(10.1f);
		Assert.Equal(1, play.Count("poisoncrate(Clone)"));
	}

	[Fact]
	public void BodyColourIsPickedFromTheList()
	{
		level.Frame();
		Texture colour = e.alaptest.renderer.material.mainTexture;
		Assert.Contains(colour, e.GetComponent<enemi_traktors_randomtexture>().textures);
		Assert.Equal(colour, e.textureoriginal);
		enemi_traktors_randomtexture szin = e.GetComponent<enemi_traktors_randomtexture>();
		var seen = new System.Collections.Generic.HashSet<Texture>();
		// Thirty Awake calls are expected to pick every listed texture at least once.
		for (int a = 0; a < 30; a++)
		{
			szin.Awake();
			seen.Add(e.textureoriginal);
		}
		Assert.Equal(szin.textures.Length, seen.Count);
	}
}
