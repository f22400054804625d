using UnityEngine;

public class Magnet : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
		// Turns 4.5 degrees per frame, so spin speed follows frame rate.
		transform.Rotate (0, 4.5f, 0);
	}
	void Start(){

		
	
	}
}
