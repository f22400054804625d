using UnityEngine;

public class CarsDestroy : MonoBehaviour {

	public Vector3 distance;


	// Use this for initialization
	void Start () {



	}
	
	// Update is called once per frame
	void Update () {


		// Only objects tagged Respawn are removed, once they are 15 units behind the player on z.
		if(this.gameObject.tag == "Respawn"){
			if(transform.position.z - GameObject.FindWithTag("Player").transform.position.z < -15){
				Destroy(this.gameObject);
			}
		}
	
	}
}
