/*
 * Builds a main-menu object by hand and drives it with simulated seconds, key presses and direct
 * button calls. The first case checks that the demo bikes spawn in turn, that the sound and
 * control toggles flip static flags and buttons, and that Escape closes settings before it opens
 * the quit prompt. The constructor fills every menu field before the menu's object is activated.
 * The second case rebuilds the menu to see how the stored control choice is read when a menu
 * wakes.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : Scene
{
	readonly camOnBikesMAInMAnu menu;

	public MainMenuTests()
	{
		// Control flags are static and outlive earlier tests, so each case starts with both off.
		BikeController.SwipeCon = false;
		BikeController.TiltCon = false;
		menu = Off<camOnBikesMAInMAnu>("Menu");
		menu.musicPlayer = Obj("Music");
		menu.musicPlayer.AddComponent<AudioListener>();
		menu.musicPlayer.AddComponent<AudioSource>();
		menu.soundOnBut = Obj("SoundOn");
		menu.soundOffBut = Obj("SoundOff", false);
		menu.quit = Obj("Quit", false);
		menu.settingControl = Obj("Settings", false);
		menu.tiltOnBut = Obj("TiltOn");
		menu.SwipeOnBut = Obj("SwipeOn", false);
		menu.Bike1 = EngineHost.Prefab(new GameObject("Bike1"));
		menu.Bike2 = EngineHost.Prefab(new GameObject("Bike2"));
		menu.Bike3 = EngineHost.Prefab(new GameObject("Bike3"));
		menu.Bike4 = EngineHost.Prefab(new GameObject("Bike4"));
	}

	[Fact]
	public void DemoBikesSoundSettingsAndQuit()
	{
		menu.gameObject.SetActive(true);
		EngineHost.Seconds(0.2f);
		// The clone is destroyed before the 6 s wait. That shows Bike2 still follows on the timer
		// while Bike3 has not yet come, and by 24 s the cycle has reached Bike4 and Bike1 again.
		Assert.Equal(new Vector3(0, 10, -9), GameObject.Find("Bike1(Clone)").transform.position);
		Object.Destroy(GameObject.Find("Bike1(Clone)"));
		EngineHost.Seconds(6f);
		Assert.NotNull(GameObject.Find("Bike2(Clone)"));
		Assert.Null(GameObject.Find("Bike3(Clone)"));
		EngineHost.Seconds(18f);
		Assert.NotNull(GameObject.Find("Bike4(Clone)"));
		Assert.NotNull(GameObject.Find("Bike1(Clone)"));

		menu.SoundOnn();
		Assert.True(camOnBikesMAInMAnu.SoundOn);
		Assert.False(menu.musicPlayer.GetComponent<AudioSource>().enabled);
		Assert.True(menu.soundOffBut.activeSelf && !menu.soundOnBut.activeSelf);
		menu.SoundOff();
		Assert.False(camOnBikesMAInMAnu.SoundOn);
		Assert.True(menu.musicPlayer.GetComponent<AudioListener>().enabled);
		Assert.True(menu.soundOnBut.activeSelf && !menu.soundOffBut.activeSelf);

		menu.OnClickSettings();
		menu.OnClickSwipeOn();
		Assert.True(BikeController.SwipeCon && !BikeController.TiltCon);
		menu.OnClickTiltOn();
		Assert.True(BikeController.TiltCon && !BikeController.SwipeCon);
		menu.OnClickSave();
		Assert.False(menu.settingControl.activeSelf);

		menu.OnClickSettings();
		// With settings open, the first Escape only closes them; the quit prompt needs a second
		// press.
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Frame();
		Assert.False(menu.settingControl.activeSelf);
		Assert.False(menu.quit.activeSelf);
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Frame();
		Assert.True(menu.quit.activeSelf);
		menu.OnClickNo();
		Assert.False(menu.quit.activeSelf);
		menu.OnClickYes();
		Assert.True(EngineHost.QuitCalled);
	}

	[Fact]
	public void OpeningTheMenuKeepsTheSwipeChoiceAndDefaultsToTilt()
	{
		BikeController.SwipeCon = true;
		menu.gameObject.SetActive(true);
		EngineHost.Frame();
		Assert.True(BikeController.SwipeCon && !BikeController.TiltCon);
		Assert.True(menu.SwipeOnBut.activeSelf && !menu.tiltOnBut.activeSelf);

		// Cleared before the rebuild, so the fresh menu, given the same two buttons, falls back to
		// tilt.
		BikeController.SwipeCon = false;
		Object.Destroy(menu.gameObject);
		EngineHost.Frame();
		camOnBikesMAInMAnu fresh = Off<camOnBikesMAInMAnu>("Menu");
		fresh.SwipeOnBut = menu.SwipeOnBut;
		fresh.tiltOnBut = menu.tiltOnBut;
		fresh.gameObject.SetActive(true);
		EngineHost.Frame();
		Assert.True(BikeController.TiltCon && !BikeController.SwipeCon);
	}
}
