/*
 * Builds the road builder, traffic and rival vehicles, clean-up components, coins and sound
 * components, then checks their movement, spawning, removal and counters after simulated time.
 * Road and Vehicle assemble objects inactive, name prefabs or add the components the scripts use,
 * and then activate them. Pass moves the player past a section and waits. Several tests set static
 * flags such as BikeController.invisibleRush or ColliderTriggerScript.triggerCheck and reset them
 * at the end, since static state carries into later tests.
 */
using UnityEngine;
using Xunit;

public class WorldTests : Scene
{
	/// <summary>
	/// These are the x positions of the three driving lanes. rampLanes holds the x a ramp takes for
	/// each value of pos2.
	/// </summary>
	static readonly float[] lanes = { -1.12f, 0.02f, 1.12f };
	static readonly float[] rampLanes = { -0.47f, 0.7f, 1.85f };

	/// <summary>Envoiment with its two sections and a prefab per field, named as the scene's are.</summary>
	static Envoiment Road()
	{
		Envoiment road = Off<Envoiment>("Road");
		road.bike = Obj("Player");
		road.patch_1 = Obj("Patch1");
		road.patch_2 = Obj("Patch2");
		// The two sections start 149 apart along z.
		road.patch_2.transform.position = new Vector3(0, 0, 149);
		foreach (var f in typeof(Envoiment).GetFields())
		{
			if (!f.Name.EndsWith("Prefab"))
				continue;
			// Prefab names follow the field: car5Prefab gives Car5, Bike2Prefab gives enemyF2, and
			// Bike5Prefab gives enemyH2, since 5 - 3 = 2. A Bike suffix that is not a number makes
			// int.Parse throw.
			string name = f.Name.Replace("Prefab", "");
			if (name.StartsWith("car"))
				name = "C" + name.Substring(1);
			else if (name.StartsWith("Bike"))
				name = int.Parse(name.Substring(4)) <= 3 ? "enemyF" + name.Substring(4) : "enemyH" + (int.Parse(name.Substring(4)) - 3);
			f.SetValue(road, EngineHost.Prefab(new GameObject(name)));
		}
		road.gameObject.SetActive(true);
		return road;
	}

	static void Pass(Envoiment road, GameObject section)
	{
		// Places the player 27 past the section's start, then waits 2.1 s for the road to react.
		road.bike.transform.position = new Vector3(0, 0, section.transform.position.z + 27);
		EngineHost.Seconds(2.1f);
	}

	[Fact]
	public void SectionsLeapfrogAndEachSpawnPlacesTheLevelsObjects()
	{
		EngineHost.Reset("Level 6");
		Envoiment road = Road();
		Pass(road, road.patch_2);
		// Passing patch_2 at 149 moves patch_1 from 0 to 298, two section lengths ahead.
		Assert.Equal(298f, road.patch_1.transform.position.z);
		Vector3 car = GameObject.Find("Car5(Clone)").transform.position;
		// The Car5 clone is expected at z 331, in one of the three lanes.
		Assert.Equal(176f + 155f, car.z);
		Assert.Contains(car.x, lanes);
		Assert.Equal(rampLanes[road.pos2], GameObject.Find("Ramp1(Clone)").transform.position.x);
		foreach (string spawned in new[] { "Stunt", "invisibleRush", "boster", "coin10", "enemyH3", "MCar3" })
			Assert.NotNull(GameObject.Find(spawned + "(Clone)"));
		// Level 6 places no magnet on this section.
		Assert.Null(GameObject.Find("magnet(Clone)"));

		Pass(road, road.patch_1);
		// Passing patch_1 at 298 moves patch_2 to 447.
		Assert.Equal(149f + 298f, road.patch_2.transform.position.z);
		Assert.Equal(rampLanes[road.pos2], GameObject.Find("Ramp3(Clone)").transform.position.x);
		Assert.NotNull(GameObject.Find("powerUp(Clone)"));

		Pass(road, road.patch_2);
		// A destroyed clone is gone after one frame. The Diamond first appears on the fifth pass,
		// in one of the lanes.
		Object.Destroy(GameObject.Find("enemyH3(Clone)"));
		EngineHost.Frame();
		Assert.Null(GameObject.Find("enemyH3(Clone)"));
		Assert.Null(GameObject.Find("Diamond(Clone)"));
		Pass(road, road.patch_1);
		Pass(road, road.patch_2);
		Assert.Contains(GameObject.Find("Diamond(Clone)").transform.position.x, lanes);
	}

	static T Vehicle<T>(string tag, float z) where T : MonoBehaviour, new()
	{
		T v = Off<T>(typeof(T).Name);
		v.tag = tag;
		// The AudioSource, BoxCollider and Animation are on the vehicle's own object before it is
		// activated.
		v.gameObject.AddComponent<AudioSource>();
		v.gameObject.AddComponent<BoxCollider>();
		v.gameObject.AddComponent<Animation>();
		Wire(v);
		// x 0.02 is the middle lane.
		v.transform.position = new Vector3(0.02f, 3.228f, z);
		// The cube field must exist on T; otherwise GetField returns null and this line throws.
		// The cube is then parented to the vehicle at its origin.
		var cube = (Transform)typeof(T).GetField("cube").GetValue(v);
		cube.parent = v.transform;
		cube.localPosition = Vector3.zero;
		return v;
	}

	static Renderer Player()
	{
		Obj("Player").tag = "Player";
		// The material _Cutoff of this BikeBody-tagged renderer is set in the invisible-rush test.
		Renderer body = Obj("bike_crb").AddComponent<Renderer>();
		body.tag = "BikeBody";
		return body;
	}

	[Fact]
	public void TrafficDrivesOnAndLeavesTheRampsLaneSignalling()
	{
		Player();
		Ttranslate car = Vehicle<Ttranslate>("Respawn", 20);
		ModelCars mini = Vehicle<ModelCars>("Respawn", 60);
		mini.transform.position = new Vector3(1.12f, 3.228f, 60);
		car.gameObject.SetActive(true);
		mini.gameObject.SetActive(true);
		EngineHost.Seconds(1f);
		// One second moves each vehicle 3 to 4 units along z, and each plays its clip once.
		Assert.InRange(car.transform.position.z, 23f, 24f);
		Assert.InRange(mini.transform.position.z, 63f, 64f);
		Assert.True(car.GetComponent<AudioSource>().isPlaying);
		Assert.True(car.audioSource.played.Count == 1 && mini.audioSource.played.Count == 1);

		// A ramp is placed 6 ahead in each lane. The middle car signals right and moves past x
		// 0.5, and the right-lane car signals left and moves below 0.7.
		Thing("Ramp", new Vector3(0.02f, 3.228f, car.transform.position.z + 6));
		Thing("Ramp", new Vector3(1.12f, 3.228f, mini.transform.position.z + 6));
		EngineHost.Frame();
		Assert.True(car.R_Indicator.activeSelf && !car.L_Indicator.activeSelf);
		Assert.True(mini.L_Indicator.activeSelf && !mini.R_Indicator.activeSelf);
		EngineHost.Seconds(1f);
		Assert.True(car.transform.position.x > 0.5f);
		Assert.True(mini.transform.position.x < 0.7f);
	}

	[Fact]
	public void RivalsRideOnUntilKickedOrPunchedThenDie()
	{
		Player();
		OtherBikeC light = Vehicle<OtherBikeC>("otherBike", 20);
		light.anim = light.GetComponent<Animation>();
		OtherHeavyBike heavy = Vehicle<OtherHeavyBike>("otherHeavy", 40);
		heavy.anim = heavy.GetComponent<Animation>();
		light.gameObject.SetActive(true);
		heavy.gameObject.SetActive(true);
		EngineHost.Seconds(1f);
		Assert.InRange(light.transform.position.z, 23f, 24f);
		Assert.True(heavy.anim.IsPlaying("slow_run"));
		// The kick and punch flags switch both rivals to the death clip. The heavy bike then
		// stops, and the kick flag is cleared.
		light.otherKickAnim = true;
		heavy.HeavyPunch = true;
		EngineHost.Frame();
		Assert.True(light.anim.IsPlaying("death") && heavy.anim.IsPlaying("death"));
		float z = heavy.transform.position.z;
		EngineHost.Seconds(2f);
		Assert.Equal(z, heavy.transform.position.z);
		Assert.False(light.otherKickAnim);
		// the engine clip once, then the death clip once
		Assert.True(light.audioSource.played.Count == 2 && heavy.audioSource.played.Count == 2);
	}

	[Fact]
	public void InvisibleRushTurnsTrafficCollidersOffForFourSeconds()
	{
		Renderer body = Player();
		Ttranslate car = Vehicle<Ttranslate>("Respawn", 20);
		OtherHeavyBike heavy = Vehicle<OtherHeavyBike>("otherHeavy", 40);
		car.gameObject.SetActive(true);
		heavy.gameObject.SetActive(true);
		EngineHost.Frame();
		// The flag plus a _Cutoff of 0.5 for one frame turns the traffic colliders off and sets
		// booster. 4.1 s later the colliders are back on and the flag is cleared.
		BikeController.invisibleRush = true;
		body.material.SetFloat("_Cutoff", 0.5f);
		EngineHost.Frame();
		body.material.SetFloat("_Cutoff", 0f);
		Assert.False(car.GetComponent<Collider>().enabled || heavy.GetComponent<Collider>().enabled);
		Assert.True(BikeController.booster);
		EngineHost.Seconds(4.1f);
		Assert.True(car.GetComponent<Collider>().enabled && heavy.GetComponent<Collider>().enabled);
		Assert.False(BikeController.invisibleRush);
		// booster is static, so it is reset for later tests.
		BikeController.booster = false;
	}

	static GameObject Behind<T>(string tag, float z) where T : MonoBehaviour, new()
	{
		GameObject go = Thing(tag, new Vector3(0, 0, z)).gameObject;
		go.AddComponent<T>();
		return go;
	}

	[Fact]
	public void ObjectsBehindThePlayerAreRemoved()
	{
		var r = new Ride("Level 1");
		r.Start();
		// With the player at z 200, objects at 184 are removed and objects at 186 kept.
		// DestroyIRush objects are kept at 91 and removed at 89, and the Magnet at 186 stays.
		r.bike.transform.position = new Vector3(0, 3.228f, 200);
		GameObject car = Behind<CarsDestroy>("Respawn", 184);
		GameObject near = Behind<CarsDestroy>("Respawn", 186);
		GameObject rushNear = Behind<DestroyIRush>("Untagged", 91);
		GameObject rushFar = Behind<DestroyIRush>("Untagged", 89);
		GameObject ramp = Behind<Ramp>("Ramp", 184);
		GameObject coin = Behind<Coins>("Untagged", 184);
		OtherBikeC rival = RideTests.Rival();
		rival.transform.position = new Vector3(0, 0, 184);
		GameObject powerUp = Thing("PowerUp", new Vector3(0, 0, 184)).gameObject;
		GameObject magnet = Thing("Magnet", new Vector3(0, 0, 186)).gameObject;
		EngineHost.Frames(2);
		Assert.True(car == null && rushFar == null && ramp == null && coin == null && rival == null && powerUp == null);
		Assert.True(near != null && rushNear != null && magnet != null);
	}

	[Fact]
	public void CoinsSpinFlyToTheMagnetAndAreCounted()
	{
		var r = new Ride("Level 2");
		r.Start();
		r.bike.transform.position = new Vector3(1.12f, 3.228f, 100);
		GameObject near = Obj("coin");
		near.transform.position = new Vector3(0.02f, 3.5f, 105);
		near.AddComponent<Coins>();
		GameObject far = Obj("coin");
		far.transform.position = new Vector3(0.02f, 3.5f, 111);
		far.AddComponent<Coins>();
		EngineHost.Frame();
		// One frame spins a coin 4 degrees about z.
		Assert.Equal(4f, near.transform.rotation.eulerAngles.z, 2);
		Assert.Equal(new Vector3(0.02f, 3.5f, 105), near.transform.position);
		// With the magnet on, the coin 5 ahead flies within 0.5 s to the bike's x, at y 3.4 and
		// 0.5 ahead. The coin 11 ahead stays where it is.
		r.bike.magnetIsActive = true;
		EngineHost.Seconds(0.5f);
		Assert.Equal(new Vector3(1.12f, 3.4f, 100.5f), near.transform.position);
		Assert.Equal(new Vector3(0.02f, 3.5f, 111), far.transform.position);

		CoinCollection counter = Off<CoinCollection>("Counter");
		counter.CoinsText = counter.gameObject.AddComponent<UnityEngine.UI.Text>();
		counter.gameObject.SetActive(true);
		EngineHost.Frame();
		Assert.Equal("COINS: 0", counter.CoinsText.text);
		// MaxCoins keeps the larger of its stored value and the count, so 1 stays 1 after one
		// coin.
		PlayerPrefs.SetInt("MaxCoins", 1);
		Trigger(counter, Thing("coin"));
		Assert.Equal("COINS: 1", counter.CoinsText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("MaxCoins"));
		// Only the lower-case coin tag counts: of three contacts, two count, so Coins and MaxCoins
		// reach 2.
		Trigger(counter, Thing("Coin"));
		Trigger(counter, Thing("coin"));
		Assert.Equal(2, PlayerPrefs.GetInt("MaxCoins"));
		Assert.Equal(2, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void MusicAndEngineSoundsStartAtTheirVolumesAndTriggersFollowTheFlag()
	{
		GameObject go = Obj("Sounds", false);
		BIkeRunSound engine = go.AddComponent<BIkeRunSound>();
		engine.audioSource = go.AddComponent<AudioSource>();
		engine.runBikeSound = new AudioClip();
		Sel_Veh_Music music = Obj("Music", false).AddComponent<Sel_Veh_Music>();
		music.audioSource = music.gameObject.AddComponent<AudioSource>();
		CamPos follow = Obj("Camera", false).AddComponent<CamPos>();
		follow.gameObject.AddComponent<AudioSource>();
		BoxCollider box = Obj("Gate", false).AddComponent<BoxCollider>();
		box.gameObject.AddComponent<ColliderTriggerScript>();
		foreach (Component c in new Component[] { engine, music, follow, box })
			c.gameObject.SetActive(true);
		EngineHost.Frame();
		// The engine sound starts at volume 0.1 with runBikeSound, and the music and camera
		// sources start at 0.3.
		Assert.Equal(0.1f, engine.audioSource.volume);
		Assert.Same(engine.runBikeSound, engine.audioSource.played[0]);
		Assert.Equal(0.3f, music.audioSource.volume);
		Assert.True(music.audioSource.isPlaying);
		Assert.True(follow.source.isPlaying && follow.source.volume == 0.3f);
		Assert.False(box.isTrigger);
		// The static flag makes the collider a trigger on the next frame, and it is reset
		// afterwards for later tests.
		ColliderTriggerScript.triggerCheck = true;
		EngineHost.Frame();
		Assert.True(box.isTrigger);
		ColliderTriggerScript.triggerCheck = false;
	}
}
