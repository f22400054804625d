// The start: does the engine's part for the first scene in build order, "Main Manu": puts its
// objects together, runs about 25 s of frames, presses Escape once and prints what happened.
using System;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Set by BuildMainMenu inside the first Frame; read after the run.
	/// </summary>
	static camOnBikesMAInMAnu menu;

	static void Main()
	{
		EngineHost.Reset("");
		// Assigned after Reset, which clears SceneBuilder.
		EngineHost.SceneBuilder = scene => { if (scene == "Main Manu") BuildMainMenu(); };
		// Only queues scene 0; the next Frame completes the load at its end and calls the builder,
		// so the menu's behaviours start on the loop's first frame.
		Application.LoadLevel(0);
		EngineHost.Frame();
		Console.WriteLine("Scene: " + Application.loadedLevelName + " (build index " + Application.loadedLevel + ")");
		bool[] present = new bool[5];
		for (int frame = 1; frame <= 25 * 60; frame++)
		{
			// With the load frame, 1200 frames of 1/60 s have passed here, so Time.time prints
			// 20.00.
			if (frame == 20 * 60)
			{
				// Seen during the next Frame only; Frame clears pressed keys at its end.
				EngineHost.PressKey(KeyCode.Escape);
				Console.WriteLine($"{Time.time,6:0.00}s Escape pressed");
			}
			EngineHost.Frame();
			for (int i = 1; i <= 4; i++)
			{
				bool now = GameObject.Find("Bike" + i + "(Clone)") != null;
				if (now != present[i])
					Console.WriteLine($"{Time.time,6:0.00}s Bike{i}(Clone) {(now ? "spawned at " + GameObject.Find("Bike" + i + "(Clone)").transform.position : "removed")}");
				present[i] = now;
			}
		}
		Console.WriteLine("Quit prompt shown: " + menu.quit.activeSelf + ", settings panel shown: " + menu.settingControl.activeSelf);
		Console.WriteLine("Control: tilt " + BikeController.TiltCon + ", swipe " + BikeController.SwipeCon);
	}

	static GameObject Make(string name, bool active = true)
	{
		var go = new GameObject(name);
		go.SetActive(active);
		return go;
	}

	static GameObject DemoBike(string name)
	{
		// An asset root is inactive, survives loads, and its Instantiate copy is named e.g.
		// "Bike1(Clone)", the name Main looks for.
		GameObject root = EngineHost.Prefab(new GameObject(name));
		GameObject biker = new GameObject("Biker");
		biker.transform.parent = root.transform;
		new GameObject("heavy").AddComponent<Animation>().transform.parent = biker.transform;
		biker.AddComponent<mainManu>().anim = biker.AddComponent<Animation>();
		return root;
	}

	static void BuildMainMenu()
	{
		GameObject music = Make("Music Player");
		music.AddComponent<AudioListener>();
		music.AddComponent<AudioSource>();
		GameObject canvas = Make("Menu");
		// Inactive while the fields are set, because AddComponent runs Awake at once on an active
		// object; Awake waits for SetActive(true) at the end.
		canvas.SetActive(false);
		menu = canvas.AddComponent<camOnBikesMAInMAnu>();
		menu.musicPlayer = music;
		menu.soundOnBut = Make("SoundOn");
		menu.soundOffBut = Make("SoundOff", false);
		menu.quit = Make("Quit", false);
		menu.settingControl = Make("Settings", false);
		menu.tiltOnBut = Make("TiltOn");
		menu.SwipeOnBut = Make("SwipeOn", false);
		menu.Bike1 = DemoBike("Bike1");
		menu.Bike2 = DemoBike("Bike2");
		menu.Bike3 = DemoBike("Bike3");
		menu.Bike4 = DemoBike("Bike4");
		canvas.SetActive(true);
	}
}
