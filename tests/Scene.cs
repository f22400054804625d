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

	protected static GameObject Obj(string name, bool active = true, GameObject parent = null)
	{
		var go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>An inactive object holding T, to be activated once its fields are set.</summary>
	protected static T Off<T>(string name, GameObject parent = null) where T : Component, new()
	{
		GameObject go = Obj(name, false, parent);
		return go.AddComponent<T>();
	}

	/// <summary>Delivers a trigger contact as the physics engine does.</summary>
	protected static void Trigger(Component target, Collider other)
	{
		target.gameObject.SendMessage("OnTriggerEnter", other);
	}
}
