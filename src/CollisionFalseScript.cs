using UnityEngine;

/// <summary>
/// On the traffic: while a shield or booster is active its collider is off, so the rider passes
/// through.
/// </summary>
public class CollisionFalseScript : MonoBehaviour 
{
	public static bool shieldCheck;
	public static bool boostCheck;

	void Update ()
	{
		GetComponent<Collider> ().enabled = !(shieldCheck || boostCheck);
	}
}
