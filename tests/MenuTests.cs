/*
 * Builds menu bikes and the vehicle, mode and level menus from plain objects, then steps simulated
 * time or calls button handlers. It checks animation clips, active objects, saved static flags and
 * the loaded scene name. DemoBike and Clip give each case the same bike shape and a way to reach
 * its clips. Garage fills the ten bike slots by reflection, and Loads with With runs the reset,
 * build, activate, press and check sequence that the scene-loading cases share.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	/// <summary>A menu bike: a root with a child "Biker" (mainManu, Animation) holding "heavy".</summary>
	static GameObject DemoBike(string name, bool active = true)
	{
		GameObject root = Obj(name, active);
		GameObject biker = Obj("Biker", true, root);
		Obj("heavy", true, biker).AddComponent<Animation>();
		biker.AddComponent<mainManu>().anim = biker.AddComponent<Animation>();
		return root;
	}

	static Animation Clip(GameObject bike, string child)
	{
		// The name "Biker" returns the biker's own Animation, and any other name is looked up one
		// level below it, so "heavy" works but deeper children do not.
		Transform biker = bike.transform.FindChild("Biker");
		return (child == "Biker" ? biker : biker.FindChild(child)).GetComponent<Animation>();
	}

	[Fact]
	public void MainMenuBikeEntersStopsDrivesOffAndIsRemoved()
	{
		GameObject bike = Object.Instantiate(EngineHost.Prefab(DemoBike("Bike1")), Vector3.zero, Quaternion.identity);
		EngineHost.Frame();
		Assert.True(Clip(bike, "Biker").IsPlaying("bikeAtMAinManu"));
		// Clip timeline from spawn: stop_run on heavy by 1.05 s, the next pair of clips 3 s later,
		// and the clone gone 1 s after that.
		EngineHost.Seconds(1.05f);
		Assert.True(Clip(bike, "heavy").IsPlaying("stop_run"));
		EngineHost.Seconds(3f);
		Assert.True(Clip(bike, "Biker").IsPlaying("bikeAtMAinManunext"));
		Assert.True(Clip(bike, "heavy").IsPlaying("slow_run"));
		Assert.True(bike != null);
		EngineHost.Seconds(1f);
		Assert.True(bike == null);
	}

	[Fact]
	public void ElsewhereTheMenuBikeStopsAndStays()
	{
		// The same bike in the garage scene, built directly rather than from a prefab, must
		// outlive the time that removes it on the main menu.
		EngineHost.Reset("Select Vahical");
		GameObject bike = DemoBike("b1");
		EngineHost.Seconds(6f);
		Assert.True(bike != null);
		Assert.False(Clip(bike, "Biker").IsPlaying("bikeAtMAinManunext"));
	}

	[Fact]
	public void IdleAndIntroClipsPlayAndDisplaysSpin()
	{
		GameObject display = Obj("Display", false);
		MainManuBike idle = display.AddComponent<MainManuBike>();
		idle.anim = display.AddComponent<Animation>();
		animationPlay intro = display.AddComponent<animationPlay>();
		intro.anim = idle.anim;
		Obj("heavy", true, display).AddComponent<Animation>();
		AnimationStart start = display.AddComponent<AnimationStart>();
		start.anim = display.AddComponent<Animator>();
		display.AddComponent<BikeRotation>();
		GameObject magnet = Obj("Magnet");
		magnet.AddComponent<Magnet>();
		display.SetActive(true);
		// Ten frames are enough for the clip speeds to be set and for both the display and the
		// magnet to turn, but the stop_run clip on heavy starts only some time within the next 1.3
		// s.
		EngineHost.Frames(10);
		Assert.Equal(0.35f, idle.anim["slow_run"].speed);
		Assert.True(start.anim.GetBool("animate"));
		Assert.Equal(354f, display.transform.rotation.eulerAngles.y, 2);
		Assert.Equal(45f, magnet.transform.rotation.eulerAngles.y, 2);
		Assert.Equal(0.75f, idle.anim["VSAnim1"].speed);
		Animation heavy = display.transform.FindChild("heavy").GetComponent<Animation>();
		Assert.False(heavy.IsPlaying("stop_run"));
		EngineHost.Seconds(1.3f);
		Assert.True(heavy.IsPlaying("stop_run"));
	}

	static VehicalSelection Garage()
	{
		VehicalSelection garage = Off<VehicalSelection>("Garage");
		garage.gameObject.AddComponent<AudioSource>();
		garage.gameObject.AddComponent<AudioListener>();
		garage.cam = Obj("Camera");
		garage.cam.AddComponent<Camera>();
		for (int i = 1; i <= 10; i++)
		{
			// Type.GetField finds only public fields, so b1..b10 and b1Sep..b10Sep must be public
			// or SetValue is called on null and throws. Only the first bike and its marker start
			// active.
			typeof(VehicalSelection).GetField("b" + i).SetValue(garage, DemoBike("b" + i, i == 1));
			typeof(VehicalSelection).GetField("b" + i + "Sep").SetValue(garage, Obj("b" + i + "Sep", i == 1));
		}
		garage.gameObject.SetActive(true);
		EngineHost.Frame();
		return garage;
	}

	[Fact]
	public void ArrowsStepThroughTheRingAndSelectRecordsOnlyThatSkin()
	{
		EngineHost.Reset("Select Vahical");
		VehicalSelection garage = Garage();
		// The ring has ten slots: left from b1 wraps to b10 and right from b10 wraps back to b1.
		// The outgoing bike stays active for a while, so each check waits 1.1 to 2 s.
		garage.OnClickRightArrow();
		Assert.True(garage.b2.activeSelf && garage.b2Sep.activeSelf && !garage.b1Sep.activeSelf);
		EngineHost.Seconds(1.6f);
		Assert.False(garage.b1.activeSelf);
		garage.OnClickLeftArrow();
		EngineHost.Seconds(1.6f);
		Assert.True(garage.b1.activeSelf && !garage.b2.activeSelf);
		garage.OnClickLeftArrow();
		EngineHost.Seconds(1.1f);
		Assert.True(garage.b10.activeSelf && garage.b10Sep.activeSelf && !garage.b1.activeSelf);
		garage.OnClickRightArrow();
		EngineHost.Seconds(1.6f);
		Assert.True(garage.b1.activeSelf && garage.b1Sep.activeSelf && !garage.b10.activeSelf);
		garage.OnClickRightArrow();
		// Right then left at once still leaves b1 showing and b2 hidden after 2 s.
		garage.OnClickLeftArrow();
		EngineHost.Seconds(2f);
		Assert.True(garage.b1.activeSelf && !garage.b2.activeSelf);

		// Select while b1 still drives off records only the incoming b2.
		garage.OnClickRightArrow();
		// Set beforehand to show that Select clears skins other than the one it records.
		VehicalSelection.BMat5 = true;
		garage.OnClickSelect();
		EngineHost.Frame();
		Assert.Equal("Mode Selection", Application.loadedLevelName);
		Assert.True(VehicalSelection.BMat2);
		Assert.False(VehicalSelection.BMat1 || VehicalSelection.BMat5);
	}

	static void Loads(string scene, string expected, System.Func<Component> build, System.Action<Component> press)
	{
		// Each call resets to the given scene first, so several Loads can run inside one test.
		EngineHost.Reset(scene);
		Component menu = build();
		menu.gameObject.SetActive(true);
		EngineHost.Frame();
		press(menu);
		EngineHost.Frame();
		Assert.Equal(expected, Application.loadedLevelName);
	}

	static Component With<T>() where T : MonoBehaviour, new()
	{
		// The caller activates the object later, so the audio parts and Wire are in place before
		// the menu's first frame.
		T menu = Off<T>("Menu");
		menu.gameObject.AddComponent<AudioSource>();
		menu.gameObject.AddComponent<AudioListener>();
		Wire(menu);
		return menu;
	}

	[Fact]
	public void VehicleAndModeMenusLoadTheirScenes()
	{
		System.Func<Component> garage = () =>
		{
			var menu = (VehicalSelection)With<VehicalSelection>();
			// Relies on With having filled cam; it receives its Camera component here.
			menu.cam.AddComponent<Camera>();
			return menu;
		};
		Loads("Select Vahical", "Main Manu", garage, m => ((VehicalSelection)m).OnClickBack());
		Loads("Select Vahical", "Main Manu", garage, m => EngineHost.PressKey(KeyCode.Escape));
		Loads("Mode Selection", "level Selection", With<Mode_Selection>, m => ((Mode_Selection)m).OnClickStory());
		Loads("Mode Selection", "Level Endless", With<Mode_Selection>, m => ((Mode_Selection)m).OnClickEndless());
		Loads("Mode Selection", "Select Vahical", With<Mode_Selection>, m => ((Mode_Selection)m).OnClickBack());
		Loads("Mode Selection", "Select Vahical", With<Mode_Selection>, m => EngineHost.PressKey(KeyCode.Escape));
	}

	[Fact]
	public void LevelMenuShowsSavedStarsUnlocksAndLoads()
	{
		EngineHost.Reset("level Selection");
		// Stars are saved before the menu is built. Code 1 shows the level's Star3 object and code
		// 3 its Star1, and stars for levels 1 and 2 unlock levels 2 and 3 while level 4 stays
		// locked.
		PlayerPrefs.SetInt("level1Stars", 1);
		PlayerPrefs.SetInt("level2Stars", 3);
		var menu = (Level_Seclection)With<Level_Seclection>();
		foreach (GameObject locked in new[] { menu.locklevel2, menu.locklevel3, menu.locklevel4 })
			locked.SetActive(true);
		menu.gameObject.SetActive(true);
		EngineHost.Frame();
		Assert.True(menu.L1Star3.activeSelf && !menu.L1Star1.activeSelf);
		Assert.True(menu.L2Star1.activeSelf && !menu.L2Star3.activeSelf);
		Assert.False(menu.locklevel2.activeSelf || menu.locklevel3.activeSelf);
		Assert.True(menu.locklevel4.activeSelf);
		Assert.True(menu.camera2.activeSelf);
		// Quit only sets the flag here; the same menu still loads Level 3 afterwards.
		menu.OnClickQuit();
		Assert.True(EngineHost.QuitCalled);
		menu.OnClickLevel3();
		EngineHost.Frame();
		Assert.Equal("Level 3", Application.loadedLevelName);

		Loads("level Selection", "Level 6", With<Level_Seclection>, m => ((Level_Seclection)m).OnClickLevel6());
		Loads("level Selection", "Mode Selection", With<Level_Seclection>, m => EngineHost.PressKey(KeyCode.Escape));
		Loads("level Selection", "Mode Selection", With<Level_Seclection>, m => ((Level_Seclection)m).OnClickBack());
		Loads("level Selection", "Select Vahical", With<Level_Seclection>, m => ((Level_Seclection)m).OnClickStart());
		Loads("level Selection", "Level Endless", With<Level_Seclection>, m => ((Level_Seclection)m).OnClickEndless());
	}
}
