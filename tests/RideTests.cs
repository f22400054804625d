/*
 * Runs the Ride scene through level play under simulated time, keys, acceleration and touches.
 * Each case builds a fresh Ride and usually calls Start to get past the objective screen. It then
 * triggers tagged colliders against the bike with Hit, or against kick and punch, and reads the
 * bike's fields and clips, static counters, PlayerPrefs, Time.timeScale and the loaded scene name.
 * Many expected values trace earlier asserts, such as health falling by 0.25 per hit from 1.
 */
using UnityEngine;
using Xunit;

public class RideTests
{
	static void Choose(int skin)
	{
		// All ten skin flags are static. Only skin 3 can be set true here; any other argument
		// leaves them all false.
		VehicalSelection.BMat1 = VehicalSelection.BMat2 = VehicalSelection.BMat3 = VehicalSelection.BMat4 = VehicalSelection.BMat5 = false;
		VehicalSelection.BMat6 = VehicalSelection.BMat7 = VehicalSelection.BMat8 = VehicalSelection.BMat9 = VehicalSelection.BMat10 = false;
		VehicalSelection.BMat3 = skin == 3;
	}

	static BoxCollider Hit(Ride r, string tag)
	{
		// The collider is returned so a case can check that it was destroyed, as the invisible
		// rush pickup is.
		BoxCollider thing = Scene.Thing(tag);
		Scene.Trigger(r.bike, thing);
		return thing;
	}

	[Fact]
	public void StartFreezesAtTheObjectiveThenTheTimerRunsOut()
	{
		Choose(3);
		var r = new Ride("Level 3");
		r.Activate();
		// Until Skip the scene is frozen: time scale is 0 and the timer holds at 90 through 2 s.
		// Skin 3 maps to index 2 of both material arrays, and X is 0.02, the middle lane.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(r.bike.objectiveBut.activeSelf);
		Assert.Same(r.bike.BikerMat[2], r.bike.transform.FindChild("biker-v3").GetComponent<Renderer>().material);
		Assert.Same(r.bike.BikeMat[2], r.bikeBody.material);
		Assert.True(r.bike.stuntBut.activeSelf);
		Assert.False(r.bike.PuBut.activeSelf);
		Assert.Equal(0.02f, r.X, 3);
		EngineHost.Seconds(2f);
		Assert.Equal(90, BikeController.timeRemaining);

		r.bike.OnClickSkip();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(r.bike.stopMovement);
		Assert.False(r.bike.objectiveBut.activeSelf);
		// After Skip, 10.05 s of play takes 90 down to 80; with 1 left, one more second fails the
		// mission.
		EngineHost.Seconds(10.05f);
		Assert.Equal(80, BikeController.timeRemaining);
		BikeController.timeRemaining = 1;
		EngineHost.Seconds(1f);
		Assert.True(r.bike.missionFailed.activeSelf);
		Assert.True(r.bike.anim.IsPlaying("rear_wheel_to_stop"));
	}

	[Fact]
	public void EndlessHidesTheTimerAndNeverCounts()
	{
		var r = new Ride("Level Endless");
		// Switched on first so that Endless hiding it is visible; the count stays at 90 after 3 s.
		r.bike.timer.SetActive(true);
		r.Start();
		EngineHost.Seconds(3f);
		Assert.False(r.bike.timer.activeSelf);
		Assert.Equal(90, BikeController.timeRemaining);
	}

	[Fact]
	public void KeysSteerWithinTheLanesTorqueBuildsAndTheBoosterSpeedsTime()
	{
		var r = new Ride("Level 4");
		r.Start();
		Hit(r, "Coin");
		// Each frame with a key held adds 2 to the front wheel's torque.
		float torque = r.bike.wheelF.motorTorque;
		EngineHost.HoldKey("left", true);
		EngineHost.Frame();
		// One frame moves 0.1, from 0.02 to -0.08. At that rate 31 frames would reach -3.08, so
		// -1.18 shows the left limit, and 40 frames to the right stop inside 1.12..1.23.
		Assert.Equal(-0.08f, r.X, 3);
		Assert.Equal(torque + 2, r.bike.wheelF.motorTorque);
		EngineHost.Frames(30);
		Assert.Equal(-1.18f, r.X, 3);
		EngineHost.HoldKey("left", false);
		EngineHost.HoldKey("right", true);
		EngineHost.Frames(40);
		Assert.InRange(r.X, 1.12f, 1.23f);
		EngineHost.HoldKey("right", false);
		EngineHost.Frame();
		Assert.True(r.bike.anim.IsPlaying("slow_run"));

		r.bike.rb.velocity = new Vector3(0, 0, 12);
		EngineHost.Frame();
		Assert.Equal(0f, r.bike.wheelR.motorTorque);

		Hit(r, "Booster");
		EngineHost.Frame();
		// The booster holds time scale 1.5 past 3 s and drops to 1 by 3.5 s. A second booster one
		// second later runs again.
		Assert.Equal(1.5f, Time.timeScale);
		Assert.Equal(1, BikeController.BosterCounter);
		EngineHost.Seconds(3f);
		Assert.Equal(1.5f, Time.timeScale);
		EngineHost.Seconds(0.5f);
		Assert.Equal(1f, Time.timeScale);
		EngineHost.Seconds(1f);
		Hit(r, "Booster");
		EngineHost.Seconds(3f);
		Assert.Equal(1.5f, Time.timeScale);
	}

	[Fact]
	public void TiltPastTheDeadZoneSteersAndAFlickStartsTheStunt()
	{
		var r = new Ride("Level 1");
		r.Start();
		Assert.True(r.tilt.enabled);
		Assert.False(r.swipe.enabled);
		// A sideways reading of 0.05 stays in the dead zone, so X is unchanged. A y reading that
		// rises to 0.5 and falls back to 0 is the flick that starts stunt 2.
		EngineHost.SetAcceleration(new Vector3(0.05f, 0.5f, 0));
		EngineHost.Seconds(1f);
		EngineHost.SetAcceleration(new Vector3(0.05f, 0, 0));
		EngineHost.Seconds(0.1f);
		Assert.True(r.bike.anim.IsPlaying("stunt 2"));
		Assert.Equal(0.02f, r.X, 3);
		EngineHost.SetAcceleration(new Vector3(0.5f, 0, 0));
		EngineHost.Frame();
		// Forty more frames at 0.5 stop near the right lane at 1.12.
		Assert.Equal(0.02f + 1 / 20.5f, r.X, 3);
		EngineHost.Frames(40);
		Assert.InRange(r.X, 1.12f, 1.17f);
	}

	[Fact]
	public void SwipeChosenInTheMenuSteersByTouch()
	{
		var r = new Ride("Level 1");
		BikeController.SwipeCon = true;
		r.Start();
		Assert.True(r.swipe.enabled);
		Assert.False(r.tilt.enabled);
		// A 60-pixel drag right from where the touch began moves one step right. Ending 60 pixels
		// left of the start, given two frames, lands one step left of the middle.
		EngineHost.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(100, 100) });
		EngineHost.Frame();
		EngineHost.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(160, 100) });
		EngineHost.Frame();
		Assert.Equal(0.02f + 1 / 10.5f, r.X, 3);
		EngineHost.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(40, 100) });
		EngineHost.Frames(2);
		Assert.Equal(0.02f - 1 / 10.5f, r.X, 3);
	}

	[Fact]
	public void PickupsCountSaveAndTakeEffect()
	{
		var r = new Ride("Level 6");
		r.Start();
		Hit(r, "Coin");
		Assert.Equal(1, PlayerPrefs.GetInt("Coin Score"));
		Hit(r, "Diamond");
		Assert.Equal(1, PlayerPrefs.GetInt("Diamond Score"));
		Hit(r, "Magnet");
		Assert.True(r.bike.magnetIsActive);
		Hit(r, "Stunt");
		Assert.Equal(1, BikeController.StuntCounter);
		Assert.True(r.bike.anim.IsPlaying("stunt 3") || r.bike.anim.IsPlaying("stunt 4") || r.bike.anim.IsPlaying("stunt 5"));
		r.health.image.fillAmount = 0.5f;
		Hit(r, "PowerUp");
		// A PowerUp adds 0.3, so 0.5 becomes 0.8. A second one gives 1.1, which the Image stub's
		// fillAmount clamps to 1.
		Assert.Equal(0.8f, r.health.image.fillAmount, 3);
		Hit(r, "PowerUp");
		Assert.Equal(1f, r.health.image.fillAmount);
		Assert.Equal(2, BikeController.PowerCounter);
		BoxCollider rush = Hit(r, "InvisibleRush");
		EngineHost.Frame();
		Assert.True(rush == null);
		Assert.True(BikeController.invisibleRush);
		// The rush pickup is destroyed after a frame and _Cutoff is set. By 6 s both the cutoff
		// and the magnet are off again.
		Assert.NotEqual(0f, r.bikeBody.material.GetFloat("_Cutoff"));
		EngineHost.Seconds(6f);
		Assert.Equal(0f, r.bikeBody.material.GetFloat("_Cutoff"));
		Assert.False(r.bike.magnetIsActive);
	}

	[Fact]
	public void TrafficHitCostsHealthThenTheRiderGetsUp()
	{
		var r = new Ride("Level 1");
		r.Start();
		Hit(r, "Respawn");
		// A Respawn-tagged hit takes 0.25 and stops the bike. The skip button shows by 2.1 s, and
		// without it the rider is up by 16.1 s.
		Assert.Equal(0.75f, r.health.image.fillAmount);
		Assert.True(r.bike.anim.IsPlaying("death"));
		Assert.True(r.bike.stopMovement);
		EngineHost.Seconds(2.1f);
		Assert.True(r.bike.SkipAnim.activeSelf);
		EngineHost.Seconds(14f);
		Assert.False(r.bike.stopMovement);
		Assert.False(r.bike.SkipAnim.activeSelf);
	}

	[Fact]
	public void SkippingTheGetUpCostsTenCoinsOrShowsLowCoins()
	{
		var r = new Ride("Level 1");
		PlayerPrefs.SetInt("Coin Score", 12);
		r.Start();
		Hit(r, "Respawn");
		EngineHost.Seconds(2.1f);
		r.bike.OnClickSkipAnim();
		// Skipping costs 10 coins, so 12 leaves 2. At the second crash 2 coins are too few, so
		// skipping shows lowCoins and the bike stays stopped.
		Assert.Equal(2, PlayerPrefs.GetInt("Coin Score"));
		Assert.False(r.bike.stopMovement);
		Assert.False(r.bike.SkipAnim.activeSelf);

		EngineHost.Seconds(1f);
		Hit(r, "Respawn");
		Assert.Equal(0.5f, r.health.image.fillAmount);
		EngineHost.Seconds(2.1f);
		r.bike.OnClickSkipAnim();
		Assert.True(r.bike.lowCoins.activeSelf);
		Assert.True(r.bike.stopMovement);
		Assert.Equal(2, Coins.coinCounter);
	}

	[Fact]
	public void RivalsWobbleTheBikeOnlyWhileItMoves()
	{
		var r = new Ride("Level 1");
		r.Activate();
		// While the objective screen is up a rival hit costs nothing; after Skip the same hit
		// costs 0.25 and plays unstable.
		Hit(r, "otherBike");
		Assert.Equal(1f, r.health.image.fillAmount);
		r.bike.OnClickSkip();
		Hit(r, "otherBike");
		Assert.Equal(0.75f, r.health.image.fillAmount);
		Assert.True(r.bike.anim.IsPlaying("unstable"));
	}

	[Fact]
	public void FourthHitOffersAReviveThatADiamondPays()
	{
		var r = new Ride("Level 1");
		PlayerPrefs.SetInt("Diamond Score", 1);
		r.Start();
		// Three hits and then the Respawn hit make four, and the fourth offers a revive instead of
		// death.
		for (int i = 0; i < 3; i++)
			Hit(r, "otherHeavy");
		Hit(r, "Respawn");
		Assert.True(r.bike.LifeButton.activeSelf);
		Assert.False(r.health.death);
		EngineHost.Seconds(2f);
		r.bike.OnClickDiamond();
		Assert.Equal(1f, r.health.image.fillAmount);
		Assert.Equal(0, PlayerPrefs.GetInt("Diamond Score"));
		Assert.False(r.bike.LifeButton.activeSelf);
		Assert.True(r.tilt.enabled && r.bike.kickBut.activeSelf);
		EngineHost.Seconds(4f);
		Assert.False(r.health.death);
		Assert.False(r.bike.missionFailed.activeSelf);

		// The timer has shown the failure when the diamond is paid at the window's last moment.
		r = new Ride("Level 1");
		PlayerPrefs.SetInt("Diamond Score", 1);
		r.Start();
		EngineHost.Seconds(0.6f);
		for (int i = 0; i < 4; i++)
			Hit(r, "otherHeavy");
		// The hits come 0.6 s into the run, and 5.45 s later the failure screen and the revive
		// button are both up. Paying then still clears the failure, sets time scale back to 1, and
		// the timer counts down one per second.
		EngineHost.Seconds(5.45f);
		Assert.True(r.bike.missionFailed.activeSelf && r.bike.LifeButton.activeSelf);
		r.bike.OnClickDiamond();
		int left = BikeController.timeRemaining;
		EngineHost.Seconds(3f);
		Assert.False(r.bike.missionFailed.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(left - 3, BikeController.timeRemaining);
	}

	[Fact]
	public void AHitThatLeavesAPowerUpsRemainderStillCrashesAndGetsUp()
	{
		var r = new Ride("Level 6");
		r.Start();
		Hit(r, "otherBike");
		Hit(r, "otherBike");
		Hit(r, "PowerUp");
		Hit(r, "otherBike");
		Hit(r, "otherBike");
		Hit(r, "Respawn");
		// 1 - 0.25 - 0.25 = 0.5, plus 0.3 gives 0.8, and three more hits leave 0.05. This crash is
		// therefore not fatal, and the rider is up by 16.1 s.
		Assert.Equal(0.05f, r.health.image.fillAmount, 3);
		Assert.True(r.bike.anim.IsPlaying("death"));
		EngineHost.Seconds(16.1f);
		Assert.False(r.bike.stopMovement);
	}

	[Fact]
	public void FourthHitFailsTheMissionWhenTheReviveWindowRunsOutOrNoDiamondIsLeft()
	{
		var r = new Ride("Level 1");
		PlayerPrefs.SetInt("Diamond Score", 1);
		r.Start();
		for (int i = 0; i < 4; i++)
			Hit(r, "otherBike");
		// With a diamond but no click, the revive window has closed into death and failure by 5.6
		// s. With no diamond, death is immediate, no revive is offered and failure shows by 2.1 s.
		EngineHost.Seconds(5.6f);
		Assert.True(r.health.death);
		Assert.True(r.bike.missionFailed.activeSelf);
		Assert.False(r.bike.LifeButton.activeSelf);

		r = new Ride("Level 1");
		r.Start();
		for (int i = 0; i < 4; i++)
			Hit(r, "otherBike");
		Assert.True(r.health.death);
		Assert.False(r.bike.LifeButton.activeSelf);
		EngineHost.Seconds(2.1f);
		Assert.True(r.bike.missionFailed.activeSelf);
	}

	static Ttranslate Car(string body)
	{
		Ttranslate car = Scene.Off<Ttranslate>("Car1");
		car.tag = "Respawn";
		car.gameObject.AddComponent<BoxCollider>();
		car.gameObject.AddComponent<AudioSource>();
		Scene.Obj(body, true, car.gameObject).AddComponent<Animation>();
		Scene.Wire(car);
		// Placed in the middle lane ahead of the bike, with the same Respawn tag as traffic hits.
		car.transform.position = new Vector3(0.02f, 3.228f, 30);
		car.gameObject.SetActive(true);
		return car;
	}

	public static OtherBikeC Rival()
	{
		OtherBikeC rival = Scene.Off<OtherBikeC>("enemyF1");
		rival.tag = "otherBike";
		rival.anim = rival.gameObject.AddComponent<Animation>();
		rival.gameObject.AddComponent<AudioSource>();
		rival.gameObject.AddComponent<BoxCollider>();
		Scene.Wire(rival);
		rival.transform.position = new Vector3(0.02f, 3.228f, 20);
		rival.gameObject.SetActive(true);
		return rival;
	}

	[Fact]
	public void KickAndPunchStopCarsAndRivalsAndCountTowardTheMission()
	{
		var r = new Ride("Level 1");
		r.Start();
		r.bike.OnClickKick();
		Assert.True(r.kick.GetComponent<Collider>().enabled);
		Assert.True(r.bike.anim.IsPlaying("kick"));
		Ttranslate car = Car("car_body");
		Scene.Trigger(r.kick, car.GetComponent<Collider>());
		Assert.Equal(1, BikeController.carHitcounter);
		Assert.Equal(0f, car.carSpeed);
		Assert.False(car.GetComponent<Collider>().enabled);
		Assert.True(car.transform.FindChild("car_body").GetComponent<Animation>().IsPlaying("CarHit1R"));
		// The kick slows the bike to 4 on z, it is back to 8 by 0.6 s, and the kick collider
		// switches off by 1.1 s.
		Assert.Equal(4f, r.bike.rb.velocity.z);
		EngineHost.Seconds(0.6f);
		Assert.Equal(8f, r.bike.rb.velocity.z);
		EngineHost.Seconds(0.5f);
		Assert.False(r.kick.GetComponent<Collider>().enabled);

		r.bike.OnClickPunch();
		OtherBikeC rival = Rival();
		Scene.Trigger(r.punch, rival.GetComponent<Collider>());
		Assert.Equal(1, BikeController.BikeHitCounter);
		EngineHost.Frame();
		Assert.True(rival.anim.IsPlaying("death"));

		// The counters are set one short, so a single kick or punch reaches three cars and three
		// bikes. That marks the mission; the punch case needs one frame before MissionComplete
		// shows.
		BikeController.carHitcounter = 2;
		BikeController.BikeHitCounter = 3;
		Scene.Trigger(r.kick, Car("car_body").GetComponent<Collider>());
		Assert.True(r.bike.mission);
		r.bike.mission = false;
		BikeController.carHitcounter = 3;
		BikeController.BikeHitCounter = 2;
		Scene.Trigger(r.punch, Rival().GetComponent<Collider>());
		EngineHost.Frame();
		Assert.True(r.bike.MissionComplete.activeSelf);
	}

	[Theory]
	[InlineData("Level 1", 45, 1, 30)]
	[InlineData("Level 1", 44, 2, 20)]
	[InlineData("Level 2", 15, 2, 20)]
	[InlineData("Level 3", 9, 3, 10)]
	[InlineData("Level 4", 20, 1, 30)]
	[InlineData("Level 5", 10, 2, 20)]
	[InlineData("Level 6", 19, 2, 20)]
	public void MissionCompleteGivesStarsCoinsAndADiamondByTimeLeft(string level, int timeLeft, int saved, int coins)
	{
		var r = new Ride(level);
		r.Start();
		BikeController.MagnetCounter = BikeController.StuntCounter = BikeController.BosterCounter = 3;
		BikeController.IRushCounter = BikeController.PowerCounter = 3;
		BikeController.timeRemaining = timeLeft;
		r.bike.mission = true;
		EngineHost.Frame();
		Assert.True(r.bike.MissionComplete.activeSelf);
		// Substring(6) skips "Level ", so "Level 3" saves to level3Stars. On Level 1 the rows
		// straddle a cut: 45 left saves 1 and 30 coins, 44 saves 2 and 20. In the array, code 1
		// shows Star3 and 3 shows Star1; index 0 is unused.
		Assert.Equal(saved, PlayerPrefs.GetInt("level" + level.Substring(6) + "Stars"));
		Assert.Equal(coins, Coins.coinCounter);
		Assert.Equal(1, BikeController.DiamontCounter);
		Assert.Equal(coins, PlayerPrefs.GetInt("Coin Score"));
		Assert.Equal(1, PlayerPrefs.GetInt("Diamond Score"));
		Assert.True(new[] { null, r.bike.Star3, r.bike.Star2, r.bike.Star1 }[saved].activeSelf);
	}

	[Fact]
	public void AMissionWithoutItsCountersDoesNotComplete()
	{
		var r = new Ride("Level 5");
		r.Start();
		// Only one counter is set, so the mission flag alone neither completes Level 5 nor saves
		// stars.
		BikeController.StuntCounter = 3;
		r.bike.mission = true;
		EngineHost.Frame();
		Assert.False(r.bike.MissionComplete.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("level5Stars"));
	}

	[Fact]
	public void EscapePausesResumeRestoresAndNextLoadsTheNextLevel()
	{
		var r = new Ride("Level 2");
		r.Start();
		Hit(r, "Booster");
		EngineHost.Frame();
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Frame();
		// Read after the pause, so the held key can be shown to change nothing. Resume then gives
		// time scale 1 although the booster had set 1.5.
		float torque = r.bike.wheelF.motorTorque;
		EngineHost.HoldKey("left", true);
		EngineHost.Frames(5);
		EngineHost.HoldKey("left", false);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(torque, r.bike.wheelF.motorTorque);
		Assert.Equal(0.02f, r.X, 3);
		Assert.True(r.bike.PausedBut.activeSelf);
		Assert.False(r.tilt.enabled || r.swipe.enabled);
		r.bike.Resume();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(r.bike.PausedBut.activeSelf);
		Assert.True(r.tilt.enabled);
		r.bike.OnClickNext();
		EngineHost.Frame();
		Assert.Equal("Level 3", Application.loadedLevelName);
		Assert.True(r.bike == null);
	}

	[Fact]
	public void PauseButtonStopsSwipeToo()
	{
		var r = new Ride("Level 1");
		BikeController.SwipeCon = true;
		r.Start();
		// The pause button, like Escape, turns off whichever input was on.
		r.bike.OnClickPause();
		Assert.Equal(0f, Time.timeScale);
		Assert.False(r.swipe.enabled);
		Assert.False(r.tilt.enabled);
	}

	[Theory]
	[InlineData("Level 4", "level Selection")]
	[InlineData("Level Endless", "Mode Selection")]
	public void HomeAndReplayLoadTheirScenes(string level, string home)
	{
		var r = new Ride(level);
		r.Start();
		r.bike.OnClickReplay();
		EngineHost.Frame();
		Assert.Equal(level, Application.loadedLevelName);
		// Replay reloads the same level and destroys the bike. Home goes to level selection from a
		// story level and to mode selection from Endless.
		Assert.True(r.bike == null);
		r = new Ride(level);
		r.Start();
		r.bike.OnClickHome();
		EngineHost.Frame();
		Assert.Equal(home, Application.loadedLevelName);
	}

	[Theory]
	[InlineData(0.02f, 0.11f)]
	[InlineData(1.12f, 0.5f)]
	[InlineData(-1.12f, -0.57f)]
	public void RampLaunchesInSlowMotionThenHandsControlBack(float lane, float camX)
	{
		var r = new Ride("Level 1");
		r.Start();
		r.bike.transform.position = new Vector3(lane, 3.228f, 0);
		// Every lane gets the same launch; only the camera's local x differs. The bike is held for
		// between 1.9 and 2.1 s, then control, time scale and game music return, and RampCam
		// clears within 4 s more.
		Hit(r, "Ramp");
		Assert.Equal(new Vector3(0, 5, 10), r.bike.rb.velocity);
		Assert.Equal(0.5f, Time.timeScale);
		Assert.True(r.bike.anim.IsPlaying("stunt 3"));
		Assert.False(r.tilt.enabled);
		Assert.Equal(camX, r.cam.transform.localPosition.x, 3);
		EngineHost.Seconds(1.9f);
		Assert.True(r.bike.stopMovement);
		EngineHost.Seconds(0.2f);
		Assert.False(r.bike.stopMovement);
		Assert.True(r.bike.RampCam);
		Assert.True(r.tilt.enabled);
		Assert.Equal(1f, Time.timeScale);
		Assert.Same(r.campos.GameMusic, r.campos.source.clip);
		EngineHost.Seconds(1f);
		Assert.InRange(r.cam.transform.localPosition.magnitude, 0.01f, 1.3f);
		EngineHost.Seconds(3f);
		Assert.False(r.bike.RampCam);
	}

	[Fact]
	public void CamerasFollowCycleAndShake()
	{
		var r = new Ride("Level 1");
		r.Start();
		r.bike.transform.position = new Vector3(1.12f, 3.228f, 50);
		EngineHost.Frame();
		Vector3 follow = r.campos.transform.position;
		// The follow camera sits 10 behind on z. Its x is not the bike's: 1.12 gives 0.7 and -1.12
		// gives -0.9, and it rides higher for the left lane.
		Assert.Equal(0.7f, follow.x, 3);
		Assert.Equal(40f, follow.z, 3);
		Assert.InRange(follow.y, 0f, 8.2f);
		r.bike.transform.position = new Vector3(-1.12f, 3.228f, 50);
		EngineHost.Frame();
		Assert.Equal(-0.9f, r.campos.transform.position.x, 3);
		Assert.True(r.campos.transform.position.y > follow.y);
		r.bike.transform.position = new Vector3(0.7f, 3.228f, 60);
		EngineHost.Frame();
		Assert.Equal(50f, r.campos.transform.position.z, 3);

		// Each camera button shows the next view: 1 to 2, 2 to 3, 3 back to 1.
		r.cam.OnClickCam1();
		Assert.True(r.cam.Cam2.activeSelf && !r.cam.Cam1.activeSelf && !r.cam.Cam3.activeSelf);
		Assert.True(r.cam.GetComponent<Animation>().IsPlaying("camPos1"));
		r.cam.OnClickCam2();
		Assert.True(r.cam.Cam3.activeSelf && !r.cam.Cam2.activeSelf);
		r.cam.OnClickCam3();
		Assert.True(r.cam.Cam1.activeSelf && !r.cam.Cam3.activeSelf);

		// Shake moves the shaker off its local origin and decays to 0 within 0.5 s.
		r.shaker.shake = 0.5f;
		EngineHost.Frame();
		Assert.NotEqual(Vector3.zero, r.shaker.transform.localPosition);
		EngineHost.Seconds(0.5f);
		Assert.Equal(0f, r.shaker.shake);
	}
}
