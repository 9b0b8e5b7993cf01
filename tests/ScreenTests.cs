/*
 * Covers the screens around a race: the add-on picker, the finish line, the result screen, moving
 * on to the next race and the loading screen. The add-on tests start from Host.Reset and build
 * only the objects they need. Buttons are read from GUI.labels and pressed with Host.Click.
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void AddonsAreBrowsedEquippedAndRemoved()
	{
		Host.Reset();
		// Add-ons are on and only the first two of three are unlocked, so the third offers Unlock
		// instead of Equip.
		PlayerPrefs.SetInt("playwithpimps", 1);
		PlayerPrefs.SetInt("pimp0unlocked", 1);
		PlayerPrefs.SetInt("pimp1unlocked", 1);
		pimpcontrol control = racelevel.obj("pimpek").AddComponent<pimpcontrol>();
		control.pimpek = new GameObject[] { racelevel.obj("horn"), racelevel.obj("flag"), racelevel.obj("spoiler") };
		foreach (GameObject pimp in control.pimpek) pimp.SetActive(false);
		selectcamrotator rotator = racelevel.obj("center").AddComponent<selectcamrotator>();
		pimpselect select = racelevel.obj("pimpselect").AddComponent<pimpselect>();
		select.pimnames = new string[] { "Horn", "Flag", "Spoiler" };
		select.pimname = racelevel.obj("pimname");
		select.pimname.AddComponent<GUIText>();
		select.help = racelevel.obj("help");
		select.help.SetActive(false);
		select.carselector = racelevel.obj("carselector");
		select.pimcamera = true;
		Host.Frame();
		// The first add-on has no < button. Pressing > moves to the Flag, and Equip stores pimp1
		// and offers Remove. Going back and equipping the horn keeps both shown.
		Assert.Equal(new[] { ">", "Equip", "Remove All" }, GUI.labels);

		Host.Click(">");
		Host.Frame();
		Assert.True(control.pimpek[1].activeSelf);
		Assert.Contains("Flag", select.pimname.guiText.text);
		Host.Click("Equip");
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("pimp1"));
		Assert.Contains("Remove", GUI.labels);
		Host.Click("<");
		Host.Click("Equip");
		Host.Frame();
		Assert.True(control.pimpek[0].activeSelf && control.pimpek[1].activeSelf);
		Host.Click(">");
		Host.Click("Remove");
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("pimp1"));
		Assert.False(control.pimpek[1].activeSelf);
		Host.Click("Remove All");
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("pimp0"));
		Assert.False(control.pimpek[0].activeSelf);
		// The locked spoiler's Unlock button opens help and hides the car selector.
		Host.Click(">");
		Host.Click("Unlock");
		Assert.True(select.help.activeSelf);
		Assert.False(select.carselector.activeSelf);

		// The rotator stays off until just after 4 s, then turns 10 degrees per second until it is
		// disabled.
		Assert.False(rotator.enabled);
		Host.Seconds(4);
		Assert.False(rotator.enabled);
		Host.Seconds(0.2f);
		Assert.True(rotator.enabled);
		float angle = rotator.transform.rotation.eulerAngles.y;
		Host.Seconds(1);
		Assert.Equal(angle + 10, rotator.transform.rotation.eulerAngles.y, 1);
		rotator.enabled = false;
		Host.Seconds(1);
		Assert.Equal(angle + 10, rotator.transform.rotation.eulerAngles.y, 1);
	}

	[Fact]
	public void AddonsOffClearsThemAllAtStart()
	{
		Host.Reset();
		// Without the add-ons setting, a stored add-on is cleared and hidden within two frames.
		// The name text is emptied and no buttons are drawn.
		PlayerPrefs.SetInt("pimp0", 1);
		pimpcontrol control = racelevel.obj("pimpek").AddComponent<pimpcontrol>();
		control.pimpek = new GameObject[] { racelevel.obj("horn") };
		racelevel.obj("center").AddComponent<selectcamrotator>();
		pimpselect select = racelevel.obj("pimpselect").AddComponent<pimpselect>();
		select.pimname = racelevel.obj("pimname");
		select.pimname.AddComponent<GUIText>().text = "Pimp: Horn";
		Host.Frames(2);
		Assert.Equal(0, PlayerPrefs.GetInt("pimp0"));
		Assert.False(control.pimpek[0].activeSelf);
		Assert.Equal("", select.pimname.guiText.text);
		Assert.Empty(GUI.labels);
	}

	[Fact]
	public void CrossingTheFinishAfterOneOpponentGivesSecondPlace()
	{
		racelevel level = racelevel.Build();
		level.Frame();
		// The place is fixed when the player crosses after one opponent, so the second opponent's
		// later finish leaves it at 2. A finished tractor takes no damage.
		play.Touch(level.ellenfelek[0], "finish");
		Assert.True(level.ellenfelek[0].vegzett);
		level.player.SendMessage("OnTriggerEnter", level.finish.GetComponent<Collider>());
		play.Touch(level.ellenfelek[1], "finish");
		play.Touch(level.traki, "finish");
		Assert.Equal(2, level.place.GetComponent<place>().placenumber);
		Assert.True(level.traki.finished);
		play.Hit(level.traki, "explosion");
		Assert.Equal(100, level.traki.health);
	}

	/// <summary>
	/// Builds a level for the given race, sets the place and waits past the 1 s after which the
	/// result buttons appear.
	/// </summary>
	racelevel Finished(int place, int race)
	{
		racelevel level = racelevel.Build();
		PlayerPrefs.SetInt("raceselected", race);
		level.Frame();
		level.place.GetComponent<place>().placenumber = place;
		Host.Seconds(1.1f);
		return level;
	}

	[Fact]
	public void ResultShowsThePlaceThenHidesTheHudAndStopsTheOpponents()
	{
		racelevel level = racelevel.Build();
		level.Frame();
		// Place 2 shows its picture, the unlock line and the flag at once. A second later the HUD
		// goes, the opponents stop, and Restart and Next appear. Place 4 asks for a top-3 finish.
		level.place.GetComponent<place>().placenumber = 2;
		Host.Frame();
		Assert.Equal("place2", level.place.guiTexture.texture.name);
		Assert.Equal("out of 3\n New Level Unlocked!", level.outof.guiText.text);
		Assert.True(level.flag.activeSelf);
		Assert.True(GameObject.Find("guicontrols"));
		Assert.Empty(GUI.labels);
		Host.Seconds(1);
		Assert.Null(GameObject.Find("guicontrols"));
		Assert.Equal(0, level.ellenfelek[1].atlagspeed);
		Assert.Equal(new[] { "Restart", "Next" }, GUI.labels);
		Host.Click("Restart");
		Assert.Equal(1, Application.levelsLoaded);

		level = Finished(4, 1);
		Assert.Equal("out of 3\n Finish in Top 3 to proceed!", level.outof.guiText.text);
	}

	[Fact]
	public void NextStoresTheNextRaceUnlocksItAndLoads()
	{
		// Third place in race 1 stores race2, difficulty 20 and 3 opponents and unlocks race 2. It
		// then loads the selection screen a second later.
		racelevel level = Finished(3, 1);
		Host.Click("Next");
		Assert.Equal("race2", PlayerPrefs.GetString("racenametemp"));
		Assert.Equal(20, PlayerPrefs.GetInt("difficulty"));
		Assert.Equal(3, PlayerPrefs.GetInt("ellenfelekszama"));
		Assert.Equal(2, PlayerPrefs.GetInt("raceunlocked"));
		Assert.Equal("selectingscreen", PlayerPrefs.GetString("racename"));
		Assert.False(level.place.activeSelf);
		Assert.True(level.nextthing.activeSelf);
		Host.Seconds(0.9f);
		Assert.Equal(0, Application.levelsLoaded);
		Host.Seconds(0.2f);
		Assert.Equal("selectingscreen", Application.loadedLevelName);

		// Fourth place leaves raceunlocked at 1. With raceselected 3, the stored values are race3
		// and raceselected 2.
		Finished(4, 1);
		Host.Click("Next");
		Assert.Equal(1, PlayerPrefs.GetInt("raceunlocked"));
		Finished(1, 3);
		Host.Click("Next");
		Assert.Equal("race3", PlayerPrefs.GetString("racenametemp"));
		Assert.Equal(2, PlayerPrefs.GetInt("raceselected"));
		Assert.Equal(1, PlayerPrefs.GetInt("raceunlocked"));
	}

	[Fact]
	public void LoadingScreenLoadsTheRaceNamedByRacename()
	{
		Host.Reset();
		// The loader waits about a second, then loads the level named by racename.
		PlayerPrefs.SetString("racename", "race2");
		racelevel.obj("loading").AddComponent<racelauncher>();
		Host.Seconds(0.9f);
		Assert.Equal(0, Application.levelsLoaded);
		Host.Seconds(0.2f);
		Assert.Equal("race2", Application.loadedLevelName);
	}
}
