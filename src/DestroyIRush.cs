using UnityEngine;

/// <summary>
/// Removes this object once it is more than 110 units behind the player on z.
/// </summary>
public class DestroyIRush : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if(transform.position.z - GameObject.FindWithTag("Player").transform.position.z < -110){
			Destroy(this.gameObject);
		}

	}
}
