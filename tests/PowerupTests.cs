/*
 * Exercises the player's stored power-up slot and the pickups that fill it. The stored number
 * picks the power-up: 1 turbo, 2 shield, 3 rockets, 4 repair, 5 mines, 6 lightning. Pressing f or
 * tapping the power-up button fires it. The label shows a name, a countdown, the shots left or
 * none.
 */
using UnityEngine;
using Xunit;

public class PowerupTests
{
	racelevel level = racelevel.Build();

	/// <summary>
	/// Stores the slot, runs the first frame, then waits 1.1 s before any press; later presses in
	/// these tests are spaced the same way.
	/// </summary>
	void Stored(int powerup)
	{
		PlayerPrefs.SetInt("activepowerup", powerup);
		level.Frame();
		Host.Seconds(1.1f);
	}

	string Label()
	{
		return level.powerupname.guiText.text;
	}

	[Fact]
	public void TurboAddsTopSpeedCountsDownFiveSecondsThenResets()
	{
		Stored(1);
		Assert.Equal("Turbo", Label());
		// Firing turbo empties the slot, raises the top speed from 65 to 80 and counts 5 down to
		// none. At none, the speed returns to 65 and the effect is removed.
		play.Press("f");
		Assert.Equal("5", Label());
		Assert.Equal(0, PlayerPrefs.GetInt("activepowerup"));
		Host.Frame();
		Assert.Equal(80, level.traki.topSpeed);
		Assert.True(GameObject.Find("playerturbo"));
		Host.Seconds(2);
		Assert.Equal("3", Label());
		Host.Seconds(3.1f);
		Assert.Equal("none", Label());
		Assert.Equal(65, level.traki.topSpeed);
		Assert.False(GameObject.Find("playerturbo"));
	}

	[Fact]
	public void ShieldLastsTwentySeconds()
	{
		Stored(2);
		play.Press("f");
		Host.Seconds(19.8f);
		Assert.True(level.traki.shielded);
		Host.Seconds(0.4f);
		Assert.False(level.traki.shielded);
	}

	[Fact]
	public void RocketsAndMinesFireThreeTimesThenEmptyTheSlot()
	{
		string[] kinds = { "Rockets", "Mines" };
		string[] spawned = { "rocket(Clone)", "mine(Clone)" };
		for (int a = 0; a < 2; a++)
		{
			level = racelevel.Build();
			// This covers slots 3 and 5. Pressing f, tapping the button and pressing f again fires
			// three shots, with the label counting 2 and then 1 before the slot empties.
			Stored(3 + 2 * a);
			play.Press("f");
			Assert.Equal("2 " + kinds[a], Label());
			Host.Seconds(1.1f);
			level.powerupbutton.GetComponent<Joystick>().tapCount = 1;
			Host.Frame();
			Assert.Equal("1 " + kinds[a], Label());
			Host.Seconds(1.1f);
			play.Press("f");
			Assert.Equal(3, play.Count(spawned[a]));
			Assert.Equal("none", Label());
			Assert.Equal(0, PlayerPrefs.GetInt("activepowerup"));
		}
	}

	[Fact]
	public void RepairAddsThirtyUpToMaxHealthOncePerPickup()
	{
		Stored(4);
		// 50 plus 30 gives 80. A second press does nothing because the slot is empty. A new pickup
		// then heals 80 to 100, not 110.
		level.traki.health = 50;
		play.Press("f");
		Host.Frame();
		Assert.Equal(80, level.traki.health);
		Assert.Equal("none", Label());
		Host.Seconds(1.1f);
		play.Press("f");
		Host.Frame();
		Assert.Equal(80, level.traki.health);

		play.Touch(level.pickup.transform, "Player");
		Host.Seconds(1.1f);
		play.Press("f");
		Host.Frame();
		Assert.Equal(100, level.traki.health);
	}

	[Fact]
	public void LightningStrikesARandomOpponentOnce()
	{
		Stored(6);
		// Two presses still give only one strike, which takes 50 from the opponents' combined 200.
		play.Press("f");
		Host.Seconds(1.1f);
		play.Press("f");
		Assert.Equal(150, level.ellenfelek[0].health + level.ellenfelek[1].health);
		Assert.Equal(1, play.Count("villam(Clone)"));
		Assert.Equal(0, PlayerPrefs.GetInt("activepowerup"));
	}

	[Fact]
	public void PendingActiveBoostFillsTheEmptySlot()
	{
		// A boost set before the first frame fills the empty slot, so shield becomes slot 2.
		level.traki.ActiveBoost = new_traki_control.BoostTypes.powerupshield;
		level.Frame();
		Host.Frame();
		Assert.Equal("Shield", Label());
		Assert.Equal(2, PlayerPrefs.GetInt("activepowerup"));
	}

	[Fact]
	public void DisplayShowsTheStoredPowerupAtStart()
	{
		PlayerPrefs.SetInt("activepowerup", 3);
		powerupdisplay display = racelevel.obj("display").AddComponent<powerupdisplay>();
		display.gameObject.AddComponent<GUITexture>();
		display.poweruptnames = new string[] { "none", "Turbo", "Shield", "Rockets" };
		display.poweruptetures = new Texture[] { new Texture(), new Texture(), new Texture(), new Texture() };
		display.poweupname = racelevel.obj("name");
		display.poweupname.AddComponent<GUIText>();
		Host.Frame();
		Assert.Equal(display.poweruptetures[3], display.guiTexture.texture);
		Assert.Equal("Rockets", display.poweupname.guiText.text);
	}

	[Fact]
	public void PickupsSpinShrinkAndVanishAfterSixtySeconds()
	{
		extra_control pickup = racelevel.obj("extra").AddComponent<extra_control>();
		// Pickups spin from the start and keep scale 1 until about 59 s. They shrink to about half
		// by 59.5 s and are destroyed after 60 s.
		Host.Seconds(58.5f);
		Assert.InRange(pickup.transform.rotation.eulerAngles.y, 1, 359);
		Assert.Equal(1, pickup.transform.localScale.x);
		Host.Seconds(1);
		Assert.InRange(pickup.transform.localScale.x, 0.4f, 0.6f);
		Host.Seconds(0.6f);
		Assert.False(pickup);
	}

	[Fact]
	public void PlayerPickupsRaiseSteeringOrStoreRepairWithAMessage()
	{
		level.Frame();
		extra_control steer = racelevel.obj("extra").AddComponent<extra_control>();
		Host.Frame();
		play.Touch(steer, "Player");
		// The steering pickup raises kormanyerzekenyseg to 1.6. The repair pickup stores Repair,
		// counts a second collected pickup and shows its message for about 3 s.
		Assert.Equal(1.6f, level.traki.kormanyerzekenyseg, 3);
		play.Touch(level.pickup.transform, "Player");
		Host.Frame();
		Assert.Equal("Repair", Label());
		Assert.Equal("Repairs Tractor by 30% !", level.guimessage.guiText.text);
		Assert.Equal(2, PlayerPrefs.GetInt("collectedpowerup"));
		Assert.False(steer);
		Assert.False(level.pickup);
		Host.Seconds(3.1f);
		Assert.Equal("", level.guimessage.guiText.text);
	}

	[Fact]
	public void LightningPickupIsStoredByThePlayerAndFiredByAnOpponent()
	{
		level.Frame();
		extra_lightning stored = racelevel.obj("lightning").AddComponent<extra_lightning>();
		Host.Frame();
		play.Touch(stored, "Player");
		Host.Frame();
		Assert.Equal("Lightning", Label());

		// Thirty strikes of 20 take 600 from the combined 200. The touch always comes from the
		// second opponent, yet both lose health.
		for (int a = 0; a <= 30; a++)
		{
			// The last pickup is touched with no opponent left to strike: it goes without a strike.
			if (a == 30) foreach (enemi_traktors e in level.ellenfelek) e.gameObject.SetActive(false);
			extra_lightning fired = racelevel.obj("lightning").AddComponent<extra_lightning>();
			fired.villam = Host.Prefab("strike");
			fired.magam = fired.gameObject;
			Host.Frame();
			fired.SendMessage("OnTriggerEnter", level.ellenfelek[1].gameObject.AddComponent<Collider>());
			Host.Frame();
			Assert.False(fired);
		}
		Assert.Equal(200 - 30 * 20, level.ellenfelek[0].health + level.ellenfelek[1].health);
		Assert.Equal(30, play.Count("strike(Clone)"));
		Assert.All(level.ellenfelek, e => Assert.True(e.health < 100));
	}

	[Fact]
	public void UnlockPickupUnlocksTheHighestLockedVehicle()
	{
		level.Frame();
		PlayerPrefs.SetInt("raceunlocked", 2);
		PlayerPrefs.SetInt("vehicle0unlocked", 1);
		// With raceunlocked 2 and vehicle 0 owned, the touch unlocks vehicle 2, Gold. Once all are
		// unlocked, a new pickup shows the all-unlocked message and removes itself within a frame,
		// untouched.
		extra_unlockvehicle unlock = racelevel.obj("unlock").AddComponent<extra_unlockvehicle>();
		unlock.vehiclenames = new string[] { "Red", "Blue", "Gold" };
		Host.Frame();
		play.Touch(unlock, "Player");
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("vehicle2unlocked"));
		Assert.Equal("New vehicle: Gold Is Unlocked!", level.guimessage.guiText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("unlockedvehiclesnumber"));
		Assert.False(unlock);

		PlayerPrefs.SetInt("vehicle1unlocked", 1);
		extra_unlockvehicle none = racelevel.obj("unlock").AddComponent<extra_unlockvehicle>();
		Host.Frame();
		Assert.Equal("All Cars Have Been Unlocked!", level.guimessage.guiText.text);
		Assert.False(none);
	}
}
