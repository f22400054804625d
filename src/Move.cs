using UnityEngine;

public class Move : MonoBehaviour 
{
	/// <summary>
	/// Set when the environment picker should open with the menu; cleared when a ride starts.
	/// </summary>
	public static bool selectionCheck;
}
