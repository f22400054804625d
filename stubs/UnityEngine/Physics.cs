// Stand-in for the engine's physics (there is no physics engine): colliders are data, rigidbody
// velocity is held, not integrated, and Raycast hits axis-aligned box colliders.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class WheelCollider : Collider
	{
		public float brakeTorque;
		public float motorTorque;
	}

	public class CharacterController : Collider
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
		{
			RaycastHit hit;
			return Raycast(origin, direction, out hit, maxDistance);
		}

		/// <summary>
		/// The nearest enabled box collider of an active object that the ray enters within
		/// maxDistance; a box holding the origin is not hit.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float length = direction.magnitude;
			if (length == 0f)
				return false;
			Vector3 d = direction / length;
			float nearest = float.PositiveInfinity;
			foreach (GameObject g in EngineHost.objects)
			{
				if (!g.activeInHierarchy)
					continue;
				foreach (Component c in g.components)
				{
					var box = c as BoxCollider;
					if (box == null || !box.enabled)
						continue;
					Vector3 centre = g.transform.position + box.center;
					float entry = Entry(origin, d, centre - box.size / 2f, centre + box.size / 2f);
					if (entry > 0f && entry <= maxDistance && entry < nearest)
					{
						nearest = entry;
						hitInfo.collider = box;
					}
				}
			}
			return hitInfo.collider != null;
		}

		/// <summary>Distance at which the ray enters the box, or -1 when it misses or starts inside.</summary>
		static float Entry(Vector3 o, Vector3 d, Vector3 min, Vector3 max)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (ds[i] == 0f)
				{
					if (os[i] < mins[i] || os[i] > maxs[i])
						return -1f;
					continue;
				}
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			return near <= far && near > 0f ? near : -1f;
		}
	}
}
