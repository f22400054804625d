// Stand-in for the engine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour):
// not the engine, only what src/ calls, run by EngineHost's frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public override bool Equals(object o)
		{
			return o is Object other ? this == other : o == null && IsNull(this);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (!IsNull(obj))
				EngineHost.destroys.Add(new KeyValuePair<Object, double>(obj, EngineHost.now + t));
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			// Marks the topmost ancestor, keeping the whole hierarchy through loads, where Unity
			// keeps only root objects and warns for a child.
			go.transform.Root().gameObject.kept = true;
		}

		/// <summary>
		/// Deep copy of the original's hierarchy: fields copied, references inside the hierarchy
		/// pointed at the copies, the root named "(Clone)"; Awake runs on the copy.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, map);
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields((Component)pair.Key, (Component)pair.Value, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			EngineHost.AwakeTree(copy);
			return (T)map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.active = source.active;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform)
					continue;
				var clone = (Component)Activator.CreateInstance(c.GetType(), true);
				clone.gameObject = copy;
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject childCopy = CopyTree(child.gameObject, map);
				childCopy.transform.SetParentLocal(copy.transform);
			}
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(from);
					if (value is Object o && map.TryGetValue(o, out Object mapped))
						value = mapped;
					f.SetValue(to, value);
				}
			}
			to.Cloned();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true, asset, kept;
		internal readonly List<Component> components = new List<Component>();
		readonly Transform ownTransform;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.gameObject = this;
			components.Add(ownTransform);
			EngineHost.objects.Add(this);
		}

		public Transform transform
		{
			get { return ownTransform; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !active)
					return false;
				Transform parent = ownTransform.parent;
				return parent == null ? !asset : parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			// Only Awake is delivered here; no OnEnable or OnDisable message is sent, as Unity
			// sends on activation changes.
			active = value;
			EngineHost.AwakeTree(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			EngineHost.AwakeTree(this);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found && !c.destroyed)
					return found;
			return default(T);
		}

		public static GameObject Find(string name)
		{
			// Names are compared whole, so a path such as "Parent/Child" matches nothing here,
			// unlike Unity, which follows it through the hierarchy.
			return EngineHost.FindActive(g => g.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			// An undefined tag simply finds nothing here and gives null, unlike Unity, which
			// throws.
			return EngineHost.FindActive(g => g.tag == tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}

		/// <summary>
		/// Calls the named one-argument method (private too) on each MonoBehaviour of this object,
		/// as physics callbacks such as OnTriggerEnter are delivered.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			// A method name no component defines does nothing here, while Unity's SendMessage by
			// default logs an error when no receiver is found.
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c is MonoBehaviour ? EngineHost.FindMethod(c.GetType(), methodName, 1) : null;
				if (m != null && !c.destroyed)
					EngineHost.Call(c, m, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>Lets a copied component drop state that belongs to the original alone.</summary>
		internal virtual void Cloned()
		{
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override void Cloned()
		{
			awoken = false;
			started = false;
		}

		/// <summary>Calls the named method (private too) after the given seconds of game time.</summary>
		public void Invoke(string methodName, float time)
		{
			EngineHost.invokes.Add(new EngineHost.Invocation(this, methodName, EngineHost.now + time, 0));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			EngineHost.invokes.Add(new EngineHost.Invocation(this, methodName, EngineHost.now + time, repeatRate));
		}

		public void CancelInvoke(string methodName)
		{
			foreach (EngineHost.Invocation i in EngineHost.invokes)
				if (i.target == this && i.method == methodName)
					i.cancelled = true;
			EngineHost.invokes.RemoveAll(i => i.cancelled);
		}

		/// <summary>Whether a call of the named method is still pending.</summary>
		public bool IsInvoking(string methodName)
		{
			return EngineHost.invokes.Exists(i => i.target == this && i.method == methodName && !i.cancelled);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}
}
