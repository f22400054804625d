using UnityEngine;

public class ColliderTriggerScript : MonoBehaviour 
{
	/// <summary>
	/// Static, so it drives every instance of this script together; reset to false on each Start.
	/// </summary>
	public static bool triggerCheck;
	// Use this for initialization
	void Start () 
	{
		triggerCheck=false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Rewritten every frame, so a change to the flag reaches the BoxCollider within one frame.
		if(triggerCheck)
		{
			transform.GetComponent<BoxCollider>().isTrigger=true;
		}
		else
		{
			transform.GetComponent<BoxCollider>().isTrigger=false;
		}
	}
}
