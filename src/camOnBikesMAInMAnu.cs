/*
 * Runs the main menu: an endless Invoke chain spawns four bike prefabs in turn at the same point
 * every 6 s, while buttons toggle the menu music, pick swipe or tilt control and open the settings
 * or quit panels. The control choice lives in the static BikeController.SwipeCon and TiltCon
 * flags, which each setter here assigns as an opposite pair, and the sound choice lives in the
 * static SoundOn, so both outlast scene loads.
 */
using UnityEngine;

public class camOnBikesMAInMAnu : MonoBehaviour {

	//Sound
	public static bool SoundOn;
	public GameObject Bike1;
	public GameObject Bike2;
	public GameObject Bike3;
	public GameObject Bike4;
	public GameObject soundOnBut;
	public GameObject soundOffBut;
	public GameObject musicPlayer;
	public GameObject quit;
	public GameObject settingControl;

	//control Settings
	public GameObject tiltOnBut;
	public GameObject SwipeOnBut;


	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		// Starts the spawn chain; Bike4Run schedules Bike1Run, so the order 1, 2, 3, 4 repeats
		// until the scene unloads.
		Invoke ("Bike1Run", 0.1f);

		if (BikeController.SwipeCon) {
			SwipeOnBut.SetActive(true);
			tiltOnBut.SetActive(false);
		} else if(BikeController.TiltCon){
			SwipeOnBut.SetActive(false);
			tiltOnBut.SetActive(true);
		} else {
			// Neither control chosen yet: tilt is the default.
			SwipeOnBut.SetActive (false);
			tiltOnBut.SetActive (true);
			BikeController.SwipeCon = false;
			BikeController.TiltCon = true;
		}
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape closes the settings panel when it is open and otherwise shows the quit panel.
			if (settingControl.activeInHierarchy) {
				settingControl.SetActive (false);
			} else {
				quit.SetActive (true);
			}
		}
		
	}

	void Bike1Run(){
		// Every spawn lands at (0, 10, -9); a mainManu script on the spawned bike's Biker child
		// would destroy it about 5 s after it starts here (1 s run, 3 s stop, 1 s leave), before
		// the next spawn at 6 s.
		Instantiate (Bike1, new Vector3 (0, 10, -9), Quaternion.identity);
		Invoke ("Bike2Run", 6);
	}
	void Bike2Run(){
		Instantiate (Bike2, new Vector3 (0, 10, -9), Quaternion.identity);
		Invoke ("Bike3Run", 6);
	}	
	void Bike3Run(){
		Instantiate (Bike3, new Vector3 (0, 10, -9), Quaternion.identity);
		Invoke ("Bike4Run", 6);
	}	
	void Bike4Run(){
		Instantiate (Bike4, new Vector3 (0, 10, -9), Quaternion.identity);
		Invoke ("Bike1Run", 6);
	}

	/// <summary>
	/// SoundOn true goes with the music player's listener and source switched off; SoundOff turns
	/// both back on, and each handler swaps which of the two buttons is shown.
	/// </summary>
	public void SoundOnn(){
		musicPlayer.GetComponent <AudioListener> ().enabled = false;
		musicPlayer.GetComponent<AudioSource> ().enabled = false;
		SoundOn = true;
		soundOnBut.SetActive (false);
		soundOffBut.SetActive (true);
	}
	public void SoundOff(){
		musicPlayer.GetComponent <AudioListener> ().enabled = true;
		musicPlayer.GetComponent<AudioSource> ().enabled = true;
		SoundOn = false;
		soundOffBut.SetActive (false);
		soundOnBut.SetActive (true);
	}
	public void OnClickYes(){
		Application.Quit ();
	}
	public void OnClickNo(){
		quit.SetActive (false);
	}
	public void OnClickSettings(){
		settingControl.SetActive (true);
	}
	public void OnClickSwipeOn(){
		SwipeOnBut.SetActive (true);
		tiltOnBut.SetActive (false);
		BikeController.SwipeCon = true;
		BikeController.TiltCon = false;
	}
	public void OnClickTiltOn(){
		SwipeOnBut.SetActive (false);
		tiltOnBut.SetActive (true);
		BikeController.SwipeCon = false;
		BikeController.TiltCon = true;
	}

	public void OnClickSave(){
		settingControl.SetActive (false);
	}

}
