/*
 * Plays a bike's arrival, stop and leave animations on its own Animation and on its heavy child;
 * in the Main Manu scene stopRun and AgainRun chain through Invoke and end by destroying the
 * parent object.
 */
using UnityEngine;

public class mainManu : MonoBehaviour {

	public Animation anim;
	bool animCheck;
	// Use this for initialization
	void Start () {
		anim ["bikeAtMAinManu"].speed =1;
		GetComponent <Animation> ().Play ("bikeAtMAinManu");
		Invoke ("stopRun", 1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void AgainRun(){
		transform.FindChild ("heavy").GetComponent <Animation> ().Play ("slow_run");
		// Rewinds the leave clip so each call plays it from the start.
		anim ["bikeAtMAinManunext"].normalizedTime = 0;
		GetComponent < Animation> ().Play ("bikeAtMAinManunext");

		if (Application.loadedLevelName == "Main Manu") {
			Invoke ("Destroy", 1f);
		}
	}
	void Destroy(){
		Destroy (transform.parent.gameObject);
	}
	public void stopRun(){
		transform.FindChild ("heavy").GetComponent <Animation> ().Play ("stop_run");

		if (Application.loadedLevelName == "Main Manu") {
			Invoke ("AgainRun", 3);
		}

	}


}
