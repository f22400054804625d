/*
 * Drives the rider, the coin-row spawner, the environment menu, the pause menu, interstitial ads
 * and the traffic-car AI through simulated frames, then checks the state each one leaves behind.
 * Each test builds its objects inactive through a helper and fills their public fields by name or
 * through Wire. It then activates them and advances time with EngineHost before asserting. Static
 * flags and PlayerPrefs carry state between the objects under test, so the constructor resets them
 * before every test. Several tests also set scene-wide values such as audio settings or saved
 * coins first.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RiderTests : Scene
{
	/// <summary>
	/// Loads the BikeRacing scene. The static fields below outlive each test instance, so they are
	/// reset here before every test.
	/// </summary>
	public RiderTests() : base("BikeRacing")
	{
		HarleyVRodDef.bestScore = 0;
		HarleyVRodDef.coinsGamePlay = 0;
		CollisionFalseScript.boostCheck = false;
		MyAudioSettings.soundEffects = MyAudioSettings.background = 1;
		// Sounds is created inactive, so its AudioSource is added before activation and is present
		// when its start-up code runs.
		PlaySound sounds = Off<PlaySound>("Sounds");
		sounds.gameObject.AddComponent<AudioSource>();
		sounds.gameObject.SetActive(true);
	}

	/// <summary>
	/// Each Rider() call sets this, so the fuel tests can read the gauge Image's fill after Rider
	/// returns. A later call replaces it.
	/// </summary>
	static Image gauge;

	/// <summary>The endless rider with its fuel gauge, indicator arrows and dialogs.</summary>
	static HarleyVRodDef Rider()
	{
		HarleyVRodDef rider = Off<HarleyVRodDef>("Rider");
		// Each indicator gets a SpriteRenderer and a disabled ArrowBlinking, then is stored
		// through reflection in the public field of the same name. GetField returns null for a
		// missing name, and SetValue then throws.
		foreach (string side in new[] { "rightIndicator", "leftIndicator" })
		{
			GameObject arrow = Obj(side);
			arrow.AddComponent<SpriteRenderer>();
			arrow.AddComponent<ArrowBlinking>().enabled = false;
			typeof(HarleyVRodDef).GetField(side).SetValue(rider, arrow.transform);
		}
		rider.enginSound = Obj("Engine").transform;
		rider.enginSound.gameObject.AddComponent<AudioSource>();
		// Text derives from MonoBehaviour, which Wire skips, so every public Text field gets its
		// own object here, named after the field.
		foreach (var f in typeof(HarleyVRodDef).GetFields())
			if (f.FieldType == typeof(Text))
				f.SetValue(rider, Obj(f.Name).AddComponent<Text>());
		// Wire fills only fields that are still null, so the indicators, engine sound and Text
		// fields set above keep their setup.
		Wire(rider);
		// The gauge is built inactive and activated only after PowerScript is added, so
		// PowerScript starts with the Image already on its object.
		gauge = Obj("Fuel", false).AddComponent<Image>();
		gauge.gameObject.AddComponent<PowerScript>();
		gauge.gameObject.SetActive(true);
		rider.gameObject.SetActive(true);
		// One frame runs start-up before the test begins.
		EngineHost.Frame();
		return rider;
	}

	[Fact]
	public void RiderCountsDistanceAndCoinsThenTrafficFailsTheRide()
	{
		HarleyVRodDef rider = Rider();
		// The score text shows whole metres: 120.4 becomes 120M.
		rider.transform.position = new Vector3(0, 0, 120.4f);
		EngineHost.Frames(2);
		Assert.Equal("120M", rider.ScoreText.text);
		BoxCollider coin = Thing("coin", new Vector3(0, 0, 10));
		// The trigger moves the coin from z 10 to 15 and saves one coin under coinsGamePlay. The
		// coin text follows a frame later.
		Trigger(rider, coin);
		Assert.Equal(15f, coin.transform.position.z);
		Assert.Equal(1f, PlayerPrefs.GetFloat("coinsGamePlay"));
		EngineHost.Frame();
		Assert.Equal("1", rider.CoinsText.text);
		Trigger(rider, Thing("coinsregen"));
		Assert.True(CoinScript.Destroy);
		// coincCollectorFunc adds 1000 to the saved coins: 1 becomes 1001.
		rider.coincCollectorFunc();
		Assert.Equal(1001f, PlayerPrefs.GetFloat("coinsGamePlay"));

		// Traffic ends the ride after a delay: at 2 s the failed dialog is still hidden, and at
		// 2.6 s it shows. By then the collected coin has been destroyed, and a destroyed Unity
		// object compares equal to null.
		Trigger(rider, Thing("Traffic"));
		EngineHost.Seconds(2f);
		Assert.True(coin == null);
		Assert.False(rider.FailedDia.activeSelf);
		EngineHost.Seconds(0.6f);
		Assert.True(rider.FailedDia.activeSelf && !rider.otherdia.activeSelf);
		Assert.Equal("120M", rider.scoreText2.text);
		Assert.Equal("1", rider.coinsText2.text);
		// The constructor set bestScore to 0, so this run's 120 metres becomes the best.
		Assert.Equal("120M", rider.bestScoreText.text);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void FuelDrainsRefillsAndRunningOutFailsTheRide()
	{
		HarleyVRodDef rider = Rider();
		// Six seconds take the fill from 1 to about 0.9, checked to two decimals.
		EngineHost.Seconds(6f);
		Assert.Equal(0.9f, gauge.fillAmount, 2);
		// A heathbox refills the gauge to 1, and the healthBoxCheck flag is cleared again within a
		// frame.
		Trigger(rider, Thing("heathbox"));
		EngineHost.Frame();
		Assert.Equal(1f, gauge.fillAmount, 2);
		Assert.False(HarleyVRodDef.healthBoxCheck);
		// With 0.01 left, the fuel runs out within a second and PowerScript.InputCheck1 goes
		// false.
		gauge.fillAmount = 0.01f;
		EngineHost.Seconds(1f);
		Assert.False(PowerScript.InputCheck1);
		// The rider is moved to z 50 only after the fuel ran out, yet the failed dialog still
		// reports 0M, the distance from before the move.
		rider.transform.position = new Vector3(0, 0, 50);
		EngineHost.Seconds(2.5f);
		Assert.True(rider.FailedDia.activeSelf);
		Assert.Equal("0M", rider.scoreText2.text);
		Assert.False(rider.enginSound.GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void ShieldAndBoosterLetTheRiderPassThroughTraffic()
	{
		HarleyVRodDef rider = Rider();
		BoxCollider car = Thing("Traffic");
		car.gameObject.AddComponent<CollisionFalseScript>();
		// A sheild contact shows shieldPar and disables, for 5 seconds, the collider of a car that
		// carries CollisionFalseScript.
		Trigger(rider, Thing("sheild"));
		EngineHost.Frame();
		Assert.True(rider.shieldPar.activeSelf);
		Assert.False(car.enabled);
		EngineHost.Seconds(5f);
		Assert.True(car.enabled);
		Assert.False(rider.shieldPar.activeSelf);

		// A booster does the same for 10 seconds and clears CollisionFalseScript.boostCheck when
		// it ends.
		Trigger(rider, Thing("booster"));
		EngineHost.Frame();
		Assert.True(rider.shieldPar.activeSelf);
		Assert.False(car.enabled);
		EngineHost.Seconds(10f);
		Assert.True(car.enabled);
		Assert.False(CollisionFalseScript.boostCheck);

		// A booster taken just before the scene reloads must not leave boostCheck set in the
		// rebuilt scene.
		Trigger(rider, Thing("booster"));
		Application.LoadLevel("BikeRacing");
		EngineHost.Frame();
		Rider();
		Assert.False(CollisionFalseScript.boostCheck);
	}

	[Fact]
	public void TiltOrSteeringBlinksThatSidesArrow()
	{
		HarleyVRodDef rider = Rider();
		// A right tilt of 0.5 makes only the right arrow blink. Its sprite is off at 0.3 s and
		// back on at 0.6 s.
		EngineHost.SetAcceleration(new Vector3(0.5f, 0, 0));
		EngineHost.Frame();
		Assert.True(rider.rightIndicator.GetComponent<ArrowBlinking>().enabled);
		Assert.False(rider.leftIndicator.GetComponent<ArrowBlinking>().enabled);
		EngineHost.Seconds(0.3f);
		Assert.False(rider.rightIndicator.GetComponent<SpriteRenderer>().enabled);
		EngineHost.Seconds(0.3f);
		Assert.True(rider.rightIndicator.GetComponent<SpriteRenderer>().enabled);
		EngineHost.SetAcceleration(Vector3.zero);
		// Steering left on the Horizontal axis moves the blinking to the left arrow, and a zero
		// axis stops it.
		EngineHost.SetAxis("Horizontal", -0.4f);
		EngineHost.Frame();
		Assert.True(rider.leftIndicator.GetComponent<ArrowBlinking>().enabled);
		Assert.False(rider.rightIndicator.GetComponent<ArrowBlinking>().enabled);
		EngineHost.SetAxis("Horizontal", 0f);
		EngineHost.Frame();
		Assert.False(rider.leftIndicator.GetComponent<ArrowBlinking>().enabled);
	}

	static int Count(string name)
	{
		int n = 0;
		// GameObject.Find returns only active objects, so deactivating each match lets the next
		// Find reach another one. n ends as the number of active objects with that name, and all
		// of them are left inactive.
		for (GameObject g; (g = GameObject.Find(name)) != null; n++)
			g.SetActive(false);
		return n;
	}

	static CoinScript Rows()
	{
		CoinScript rows = Off<CoinScript>("Coins");
		// Every public Transform field except RefillingObj gets a prefab named after the field
		// without "Prefab", so its clones appear with names such as coin1(Clone).
		foreach (var f in typeof(CoinScript).GetFields())
			if (f.FieldType == typeof(Transform) && f.Name != "RefillingObj")
				f.SetValue(rows, EngineHost.Prefab(new GameObject(f.Name.Replace("Prefab", ""))).transform);
		rows.shield = EngineHost.Prefab(new GameObject("shield"));
		// RefillingObj is the gauge whose Image fill the low-fuel test sets, so it needs an Image
		// before Wire runs.
		rows.RefillingObj = Obj("Gauge").transform;
		rows.RefillingObj.gameObject.AddComponent<Image>();
		Wire(rows);
		rows.bike.SetActive(true);
		// The bike sits at x 250, z 100. A row's first coin at z 240 lies 140 ahead of it, and a
		// refill at x 265 lies 15 to its side.
		rows.bike.transform.position = new Vector3(250, -38, 100);
		rows.heavyBikeRotation = Quaternion.identity;
		rows.gameObject.SetActive(true);
		return rows;
	}

	[Fact]
	public void EachRequestSpawnsOneRowInTheNextLaneWithShieldsAndBoosters()
	{
		Rows();
		// Expected x of each row: 247, 259, 235, then repeating, so the lane cycles with period
		// three.
		float[] lanes = { 247, 259, 235, 247, 259, 235, 247 };
		for (int row = 0; row < lanes.Length; row++)
		{
			// Setting Destroy asks for a new row, and the spawner clears the flag within the
			// frame.
			CoinScript.Destroy = true;
			EngineHost.Frame();
			Assert.False(CoinScript.Destroy);
			Transform first = GameObject.Find("coin1(Clone)").transform;
			// The first and tenth coins of a row lie 45 apart along z, from 240 to 285.
			Assert.Equal(new Vector3(lanes[row], -38, 240), first.position);
			Assert.Equal(new Vector3(lanes[row], -38, 285), GameObject.Find("coin10(Clone)").transform.position);
			// Count also deactivates what it counts, so each row's extras are checked only once: a
			// shield comes with the fifth row and a booster with the first and seventh.
			Assert.Equal(row == 4 ? 1 : 0, Count("shield(Clone)"));
			Assert.Equal(row == 0 || row == 6 ? 1 : 0, Count("booster(Clone)"));
			for (int i = 1; i <= 10; i++)
				Assert.Equal(1, Count("coin" + i + "(Clone)"));
			EngineHost.Frame();
			Assert.Null(GameObject.Find("coin1(Clone)"));
		}
	}

	[Fact]
	public void LowFuelTurnsTheGaugeRedAndPlacesRefillsAheadNoSoonerThanEvery15Seconds()
	{
		CoinScript rows = Rows();
		Image fuel = rows.RefillingObj.GetComponent<Image>();
		// At 0.08 the fuel is low: the gauge turns red (r 255, g 0), the warning sound and
		// FuelAhead show, and ten refills are placed, the first at (265, -37, 650).
		fuel.fillAmount = 0.08f;
		EngineHost.Frame();
		Assert.Equal(255f, fuel.color.r);
		Assert.Equal(0f, fuel.color.g);
		Assert.True(rows.FuelSound.activeSelf);
		Assert.True(rows.FuelAhead.activeSelf);
		Assert.Equal(new Vector3(265, -37, 650), GameObject.Find("FuelRefiiler(Clone)").transform.position);
		Assert.Equal(10, Count("FuelRefiiler(Clone)"));
		// At 0.5 the green returns and the sound stops, and FuelAhead hides 2.5 seconds later.
		fuel.fillAmount = 0.5f;
		EngineHost.Frame();
		Assert.Equal(255f, fuel.color.g);
		Assert.False(rows.FuelSound.activeSelf);
		EngineHost.Seconds(2.5f);
		Assert.False(rows.FuelAhead.activeSelf);
		// Count has already deactivated the first ten refills. About 14.5 s after they were placed
		// no new ones exist, and at about 15.1 s ten more appear, so placements are at least 15 s
		// apart.
		fuel.fillAmount = 0.4f;
		EngineHost.Seconds(12f);
		Assert.Equal(0, Count("FuelRefiiler(Clone)"));
		EngineHost.Seconds(0.6f);
		Assert.Equal(10, Count("FuelRefiiler(Clone)"));
	}

	static EnvoCheckScript Picker()
	{
		EnvoCheckScript picker = Off<EnvoCheckScript>("Environments");
		picker.savedCoinsText = Obj("Coins").AddComponent<Text>();
		picker.Outer = Obj("Outer").transform;
		picker.Inner = Obj("Inner").transform;
		// Both images start at alpha 0, and the Inner alpha is checked later.
		picker.Outer.gameObject.AddComponent<Image>().color = new Color(1, 1, 1, 0);
		picker.Inner.gameObject.AddComponent<Image>().color = new Color(1, 1, 1, 0);
		Wire(picker);
		picker.gameObject.SetActive(true);
		EngineHost.Frame();
		return picker;
	}

	[Fact]
	public void EnvironmentMenuSelectsUnlocksWithSavedCoinsAndOpensSettings()
	{
		EngineHost.Reset("MainMenu2");
		// 12000 saved coins pay for the city but leave too few for the island.
		PlayerPrefs.SetFloat("coinsGamePlay", 12000);
		EnvoCheckScript.notEngouhCoinsCheck = false;
		EnvoCheckScript picker = Picker();
		Assert.Equal("12000", picker.savedCoinsText.text);
		Assert.True(AdsManager.SharedObject().bannerShown);
		// Environment selection is exclusive: choosing one clears the other flags and swaps the
		// matching Sel and Unsel objects.
		picker.CityCheckFunc();
		Assert.True(EnvoCheckScript.cityCheck && !EnvoCheckScript.islandCheck && !EnvoCheckScript.oldCheck);
		Assert.True(picker.CitySel.activeSelf && !picker.CityUnsel.activeSelf);
		picker.IslandCheckFunc();
		Assert.True(EnvoCheckScript.islandCheck && !EnvoCheckScript.cityCheck);
		Assert.True(picker.islandSel.activeSelf && picker.CityUnsel.activeSelf && !picker.CitySel.activeSelf);
		picker.HighWayFunc();
		Assert.True(EnvoCheckScript.oldCheck && !EnvoCheckScript.islandCheck);
		Assert.True(picker.highwaySel.activeSelf && !picker.islandSel.activeSelf);

		// Unlocking the city costs 10000: 12000 leaves 2000, which is saved and shown in the coin
		// text.
		picker.unlockCityFunc();
		Assert.Equal(2000f, PlayerPrefs.GetFloat("coinsGamePlay"));
		Assert.Equal(1, PlayerPrefs.GetInt("CityPurchasedCheck"));
		Assert.Equal("2000", picker.savedCoinsText.text);
		// With 2000 left, the island stays locked and the not-enough-coins dialog shows. Inner's
		// alpha reads 0.6 after 60 frames and 0.4 after 160, and the dialog is gone after 220.
		picker.UnlockIslandFunc();
		Assert.Equal(0, PlayerPrefs.GetInt("islandPerchasedCheck"));
		Assert.True(picker.notEnoughCoisDia.activeSelf);
		EngineHost.Frames(60);
		Assert.Equal(0.6f, picker.Inner.GetComponent<Image>().color.a, 2);
		EngineHost.Frames(100);
		Assert.Equal(0.4f, picker.Inner.GetComponent<Image>().color.a, 2);
		EngineHost.Frames(60);
		Assert.False(picker.notEnoughCoisDia.activeSelf);

		picker.SettingFunc();
		Assert.True(picker.settingDia.activeSelf && !picker.otherCanvas.activeSelf);
		picker.SettingBackFunc();
		Assert.True(!picker.settingDia.activeSelf && picker.otherCanvas.activeSelf);
	}

	static GamePlayUIScript PauseMenu()
	{
		GamePlayUIScript menu = Off<GamePlayUIScript>("UI");
		Wire(menu);
		menu.gameObject.SetActive(true);
		return menu;
	}

	[Fact]
	public void PauseMenuFreezesShowsTheBannerAndResumesByTheAudioSettings()
	{
		GamePlayUIScript menu = PauseMenu();
		// Pausing freezes time, shows the banner, counts one video and mutes the listener.
		menu.PauseFunc();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(menu.pause.activeSelf && !menu.otherDia.activeSelf);
		Assert.True(AdsManager.SharedObject().bannerShown);
		Assert.Equal(1, AdsManager.SharedObject().videosShown);
		Assert.Equal(0f, AudioListener.volume);
		// Resume sets the volume from MyAudioSettings.background, so a value of 0 keeps it muted.
		MyAudioSettings.background = 0;
		menu.ResumeFunc();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AdsManager.SharedObject().bannerShown);
		Assert.Equal(0f, AudioListener.volume);

		// Escape toggles the pause menu on and off.
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Frame();
		Assert.True(menu.pause.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Frame();
		Assert.False(menu.pause.activeSelf);
		Assert.Equal(0f, AudioListener.volume);
		// With background at 1, Restart reloads BikeRacing at full speed and volume. Menu loads
		// MainMenu2 and also restores the time scale.
		MyAudioSettings.background = 1;
		menu.PauseFunc();
		menu.RestartFunc();
		EngineHost.Frame();
		Assert.Equal("BikeRacing", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		menu = PauseMenu();
		menu.PauseFunc();
		menu.MenuFunc();
		EngineHost.Frame();
		Assert.Equal("MainMenu2", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void InterstitialLoadsAtStartAndIsShownWhenBothLoadedAndAsked()
	{
		AdMobCustom ads = Obj("Ads").AddComponent<AdMobCustom>();
		EngineHost.Frame();
		// A show requested before the interstitial has loaded waits, and the ad appears on the
		// next frame.
		ads.ShowInterstitial();
		Assert.Equal(0, GoogleMobileAds.Api.InterstitialAd.ShownCount);
		EngineHost.Frame();
		Assert.Equal(1, GoogleMobileAds.Api.InterstitialAd.ShownCount);
		// Once a load has had a frame, a show is immediate.
		ads.LoadAdmobIntertitialAd();
		EngineHost.Frame();
		ads.ShowInterstitial();
		Assert.Equal(2, GoogleMobileAds.Api.InterstitialAd.ShownCount);
		// The ads object outlives a level load.
		Application.LoadLevel("MainMenu2");
		EngineHost.Frame();
		Assert.True(ads != null);

		EngineHost.Reset("MainMenu2");
		ads = Obj("Ads").AddComponent<AdMobCustom>();
		EngineHost.Frame();
		// Hide cancels the pending show, so no ad appears. A later show still works, and instance
		// points to the most recent component.
		ads.ShowInterstitial();
		ads.HideInterstitial();
		EngineHost.Frame();
		Assert.Equal(0, GoogleMobileAds.Api.InterstitialAd.ShownCount);
		ads.ShowInterstitial();
		Assert.Equal(1, GoogleMobileAds.Api.InterstitialAd.ShownCount);
		Assert.Same(ads, AdMobCustom.instance);
	}

	static CarAIScript TrafficCar(float x)
	{
		CarAIScript car = Off<CarAIScript>("Car");
		Wire(car);
		car.transform.position = new Vector3(x, 0, 10);
		car.gameObject.SetActive(true);
		return car;
	}

	[Fact]
	public void TrafficCarMovesToAFreeLaneBeforeAHurdleSignallingAndIsDroppedBehind()
	{
		GameObject player = Obj("FemaleSkaterWithBoardCustom");
		// Four cars share the lane at x -2.15 with a hurdle 20 ahead, and each must signal exactly
		// one side.
		CarAIScript[] cars = { TrafficCar(-2.15f), TrafficCar(-2.15f), TrafficCar(-2.15f), TrafficCar(-2.15f) };
		CarAIScript car = cars[0];
		Thing("Hurdle", new Vector3(-2.15f, 0, 30));
		EngineHost.Frame();
		foreach (CarAIScript each in cars)
			Assert.NotEqual(each.leftIndigator.activeSelf, each.rightIndigator.activeSelf);
		EngineHost.Seconds(3f);
		// After 3 s, the first car has left the band around -2.15 and moved forward.
		Assert.True(car.transform.position.x < -2.5f || car.transform.position.x > -1.8f);
		Assert.True(car.transform.position.z > 10.05f);
		// A player 10.5 ahead of the car gets it deactivated.
		player.transform.position = new Vector3(0, 0, car.transform.position.z + 10.5f);
		EngineHost.Frame();
		Assert.False(car.gameObject.activeSelf);
	}

	[Fact]
	public void TrafficCarStopsWhenBothSidesAreBlocked()
	{
		CarAIScript car = TrafficCar(-2.15f);
		Thing("Hurdle", new Vector3(-2.15f, 0, 30));
		// Respawn-tagged objects 0.8 to each side block both neighbouring lanes, so the car keeps
		// both its x and its z.
		Thing("Respawn", new Vector3(-2.95f, 0, 10));
		Thing("Respawn", new Vector3(-1.35f, 0, 10));
		EngineHost.Frame();
		float z = car.transform.position.z;
		EngineHost.Seconds(2f);
		Assert.Equal(z, car.transform.position.z);
		Assert.Equal(-2.15f, car.transform.position.x);
	}
}
