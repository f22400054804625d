using UnityEngine;

public class BikeRotation : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Fixed step per frame with no deltaTime, so the spin rate follows the frame rate: at 60
        // fps it is 36 degrees a second.
        transform.Rotate(0,-0.6f,0);
	}
}
