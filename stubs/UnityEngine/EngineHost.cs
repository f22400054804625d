// Host side of the engine stand-in: runs the frames (Start, FixedUpdate, Update, Invokes,
// LateUpdate, animation time, Destroy, level load), sets the input device, builds scenes after a
// load through a registered builder, and resets everything for a test. Not engine API.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal class Invocation
		{
			internal readonly MonoBehaviour target;
			internal readonly string method;
			internal double due;
			internal readonly float rate;
			internal bool cancelled;

			internal Invocation(MonoBehaviour target, string method, double due, float rate)
			{
				this.target = target;
				this.method = method;
				this.due = due;
				this.rate = rate;
			}
		}

		internal const float Step = 1f / 60f;
		const double Epsilon = 1e-6;
		internal static double now;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static readonly List<Action> nextFrame = new List<Action>();
		internal static string pendingLoad;
		internal static string[] buildOrder;

		/// <summary>Called with the scene name after a level load completes.</summary>
		public static Action<string> SceneBuilder;

		public static bool QuitCalled { get; internal set; }

		/// <summary>Empties the scene and every engine setting, then names the current scene.</summary>
		public static void Reset(string scene)
		{
			foreach (GameObject g in objects.ToArray())
				MarkDestroyed(g);
			objects.Clear();
			invokes.Clear();
			destroys.Clear();
			nextFrame.Clear();
			now = 0;
			pendingLoad = null;
			SceneBuilder = null;
			QuitCalled = false;
			Time.timeScale = 1f;
			Application.loadedLevelName = scene;
			PlayerPrefs.DeleteAll();
			Input.Clear();
			AudioListener.volume = 1f;
			// Seeding with 0 makes every run draw the same sequence, where Unity seeds its
			// generator differently each run.
			Random.generator = new System.Random(0);
			AdsManager.shared = null;
			GoogleMobileAds.Api.InterstitialAd.ShownCount = 0;
		}

		/// <summary>Takes the object out of the scene: a prefab asset that Instantiate copies.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.asset = true;
			return go;
		}

		public static void PressKey(KeyCode key)
		{
			Input.keysDown.Add(key);
		}

		public static void HoldKey(string key, bool held)
		{
			if (held)
				Input.keysHeld.Add(key);
			else
				Input.keysHeld.Remove(key);
		}

		public static void SetAxis(string axis, float value)
		{
			Input.axes[axis] = value;
		}

		public static void SetAcceleration(Vector3 acceleration)
		{
			Input.tilt = acceleration;
		}

		public static void SetTouches(params Touch[] touches)
		{
			Input.currentTouches = touches;
		}

		public static void Seconds(float seconds)
		{
			Frames((int)Math.Round(seconds / Step));
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		public static void Frame()
		{
			Action[] queued = nextFrame.ToArray();
			nextFrame.Clear();
			foreach (Action a in queued)
				a();
			now += Time.deltaTime;
			List<MonoBehaviour> behaviours = Live<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in behaviours)
			{
				if (Runs(b) && !b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			}
			// FixedUpdate runs exactly once per frame here, just before Update, with the same 1/60
			// s step; Unity runs it on its own fixed timestep, zero or more times per frame.
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour b in behaviours)
					if (Runs(b) && b.started)
						Send(b, message);
			RunInvokes();
			foreach (MonoBehaviour b in behaviours)
				if (Runs(b) && b.started)
					Send(b, "LateUpdate");
			foreach (Animation a in Live<Animation>().ToList())
				a.Advance(Time.deltaTime);
			foreach (KeyValuePair<Object, double> d in destroys.ToArray())
			{
				if (d.Value <= now + Epsilon)
				{
					destroys.Remove(d);
					DestroyNow(d.Key);
				}
			}
			if (pendingLoad != null)
				CompleteLoad();
			Input.keysDown.Clear();
		}

		static IEnumerable<T> Live<T>()
		{
			foreach (GameObject g in objects.ToArray())
				if (g.activeInHierarchy)
					foreach (Component c in g.components.ToArray())
						if (c is T t)
							yield return t;
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.awoken && b.gameObject.activeInHierarchy;
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.Where(i => i.due <= now + Epsilon).OrderBy(i => i.due).ToList())
			{
				if (i.cancelled || i.target.destroyed)
					continue;
				if (i.rate > 0)
					i.due += i.rate;
				else
					invokes.Remove(i);
				MethodInfo m = FindMethod(i.target.GetType(), i.method, 0);
				if (m == null)
					Console.WriteLine("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
				else
					Call(i.target, m);
			}
		}

		static void CompleteLoad()
		{
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null && !g.asset && !g.kept)
					DestroyNow(g);
			Application.loadedLevelName = pendingLoad;
			pendingLoad = null;
			if (SceneBuilder != null)
				SceneBuilder(Application.loadedLevelName);
		}

		internal static string[] BuildOrder()
		{
			if (buildOrder == null)
				buildOrder = System.IO.File.ReadAllLines(System.IO.Path.Combine(AppContext.BaseDirectory, "scenes.txt"))
					.Where(l => l.Trim().Length > 0).ToArray();
			return buildOrder;
		}

		internal static GameObject FindActive(Func<GameObject, bool> match)
		{
			foreach (GameObject g in objects)
				if (g.activeInHierarchy && match(g))
					return g;
			return null;
		}

		/// <summary>Runs Awake on each MonoBehaviour under go that is active and not awake yet.</summary>
		internal static void AwakeTree(GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour b && !b.awoken && !b.destroyed)
				{
					b.awoken = true;
					Send(b, "Awake");
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
				AwakeTree(child.gameObject);
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			if (obj is GameObject go)
			{
				go.transform.SetParentLocal(null);
				MarkDestroyed(go);
			}
			else if (obj is Component c && !(obj is Transform))
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else
			{
				obj.destroyed = true;
			}
			invokes.RemoveAll(i => i.target.destroyed);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component c in go.components)
				c.destroyed = true;
			foreach (Transform child in go.transform.children)
				MarkDestroyed(child.gameObject);
		}

		static void Send(MonoBehaviour b, string message)
		{
			MethodInfo m = FindMethod(b.GetType(), message, 0);
			if (m != null)
				Call(b, m);
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>The project's own method of that name and parameter count, private too.</summary>
		internal static MethodInfo FindMethod(Type type, string name, int parameters)
		{
			string key = type.FullName + "." + name + "/" + parameters;
			if (methods.TryGetValue(key, out MethodInfo found))
				return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
			methods[key] = found;
			return found;
		}

		internal static void Call(Component target, MethodInfo m, params object[] args)
		{
			try
			{
				m.Invoke(target, args.Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				// An exception in a script leaves Frame with its own stack trace and stops the
				// run; Unity logs it and carries on with the next callback.
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
