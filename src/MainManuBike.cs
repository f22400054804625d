using UnityEngine;

public class MainManuBike : MonoBehaviour {
    
	public Animation anim;

	void Start () {
		    
			// Idle ride plays at 35% speed for the menu display bike.
			anim["slow_run"].speed = 0.35f;
			GetComponent<Animation>().Play("slow_run");


	}

	// Update is called once per frame
	void Update () {

	
	}
}
