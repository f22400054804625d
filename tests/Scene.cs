using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty engine in the given scene; objects are put together inactive,
/// fields set, then activated, as the editor does.
/// </summary>
public abstract class Scene
{
	protected Scene(string scene = "Main Manu")
	{
		EngineHost.Reset(scene);
	}

	public static GameObject Obj(string name, bool active = true, GameObject parent = null)
	{
		var go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>An inactive object holding T, to be activated once its fields are set.</summary>
	public static T Off<T>(string name, GameObject parent = null) where T : Component, new()
	{
		GameObject go = Obj(name, false, parent);
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Fills each empty public field the way a scene would: a GameObject gets an inactive object,
	/// a clip or materials placeholders, an engine component its own object holding it.
	/// </summary>
	public static void Wire(Component c)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type t = f.FieldType;
			if (f.GetValue(c) != null)
				continue;
			if (t == typeof(GameObject))
				f.SetValue(c, Obj(f.Name, false));
			else if (t == typeof(AudioClip))
				f.SetValue(c, new AudioClip { name = f.Name });
			else if (t == typeof(Material[]))
				f.SetValue(c, Enumerable.Range(0, 10).Select(i => new Material { name = f.Name + i }).ToArray());
			else if (t == typeof(Transform))
				f.SetValue(c, Obj(f.Name).transform);
			else if (typeof(Component).IsAssignableFrom(t) && !typeof(MonoBehaviour).IsAssignableFrom(t))
				f.SetValue(c, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(Obj(f.Name), null));
		}
	}

	/// <summary>An active object with a box collider, the other side of a trigger contact.</summary>
	public static BoxCollider Thing(string tag, Vector3 position = default(Vector3), string name = "thing")
	{
		GameObject go = Obj(name);
		go.tag = tag;
		go.transform.position = position;
		return go.AddComponent<BoxCollider>();
	}

	/// <summary>Delivers a trigger contact as the physics engine does.</summary>
	public static void Trigger(Component target, Collider other)
	{
		target.gameObject.SendMessage("OnTriggerEnter", other);
	}
}
