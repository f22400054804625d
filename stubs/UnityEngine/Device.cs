// Stand-in for the engine's Time, Input (a device whose state EngineHost sets), PlayerPrefs
// (kept for the life of the process only) and Application (levels in the build order of
// scenes.txt, Quit recorded).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>One frame of 1/60 s, scaled.</summary>
		public static float deltaTime
		{
			// Each frame counts a fixed 1/60 s times timeScale, e.g. timeScale 0.5 gives about
			// 0.0083; Unity measures the real length of the frame instead.
			get { return EngineHost.Step * timeScale; }
		}

		public static float time
		{
			get { return (float)EngineHost.now; }
		}
	}

	public enum KeyCode
	{
		None,
		Escape,
		UpArrow,
		DownArrow,
		RightArrow,
		LeftArrow
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly HashSet<string> keysHeld = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static Vector3 tilt;
		internal static Touch[] currentTouches = new Touch[0];

		internal static void Clear()
		{
			keysDown.Clear();
			keysHeld.Clear();
			axes.Clear();
			tilt = Vector3.zero;
			currentTouches = new Touch[0];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		public static bool GetKey(string name)
		{
			return keysHeld.Contains(name);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}

		public static Vector3 acceleration
		{
			get { return tilt; }
		}

		public static int touchCount
		{
			get { return currentTouches.Length; }
		}

		public static Touch[] touches
		{
			get { return (Touch[])currentTouches.Clone(); }
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			floats.Remove(key);
			ints[key] = value;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			float value;
			return floats.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			ints.Remove(key);
			floats[key] = value;
		}

		public static void Save()
		{
		}

		public static void DeleteAll()
		{
			ints.Clear();
			floats.Clear();
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static int loadedLevel
		{
			get { return Array.IndexOf(EngineHost.BuildOrder(), loadedLevelName); }
		}

		/// <summary>The load completes at the end of the frame; a scene not in the build is refused.</summary>
		public static void LoadLevel(string name)
		{
			if (Array.IndexOf(EngineHost.BuildOrder(), name) < 0)
				Console.WriteLine("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				EngineHost.pendingLoad = name;
		}

		public static void LoadLevel(int index)
		{
			string[] order = EngineHost.BuildOrder();
			if (index < 0 || index >= order.Length)
				Console.WriteLine("Scene with build index " + index + " couldn't be loaded.");
			else
				EngineHost.pendingLoad = order[index];
		}

		public static void Quit()
		{
			EngineHost.QuitCalled = true;
		}
	}
}
