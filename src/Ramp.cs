using UnityEngine;

public class Ramp : MonoBehaviour {

	public GameObject bike;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Removes the ramp once it is more than 15 units behind the player along z.
		if(transform.position.z-GameObject.FindWithTag("Player").transform.position.z<-15)
			Destroy(this.gameObject);
	}
}
