// Stand-in for the engine's rendering (no renderer): materials hold named floats.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public float GetFloat(string name)
		{
			float value;
			return floats.TryGetValue(name, out value) ? value : 0f;
		}

		public void SetFloat(string name, float value)
		{
			floats[name] = value;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material own;

		public Material material
		{
			// First read makes a blank Material; Unity copies the shared material.
			get { return own ?? (own = new Material()); }
			set { own = value; }
		}
	}

	public class SpriteRenderer : Renderer
	{
	}

	public class Camera : Behaviour
	{
	}
}
