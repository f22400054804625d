/*
 * Drives a carousel of ten bike display objects, b1 to b10, that the arrow buttons step through
 * with wrap-around, and records the chosen bike in a static flag before loading the mode scene.
 * Each step tells the shown bike's mainManu script to play its leaving animation, activates the
 * neighbouring bike and plays its arrival clip, then uses delayed Invoke calls to stop the
 * newcomer's run after 1 s and to hide the old bike later. The private checker flags are the
 * shared state: checkerN true marks bike N as leaving, and every arrow handler, hide callback and
 * the select handler test it. Handlers and timed callbacks therefore rely on those flags staying
 * in step with which bikes are active. Escape and the back button return to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
public class VehicalSelection : MonoBehaviour {

	public GameObject cam;


	/// <summary>
	/// Bike roots; each must have a child named Biker carrying a mainManu script and an Animation
	/// with the bikeAtMAinManu clip, or the arrow and stopRun calls throw on the null lookup.
	/// </summary>
	public GameObject b1;
	public GameObject b2;
	public GameObject b3;
	public GameObject b4;
	public GameObject b5;
	public GameObject b6;
	public GameObject b7;
	public GameObject b8;
	public GameObject b9;
	public GameObject b10;

	/// <summary>
	/// Companion objects toggled with their bike: a step turns the incoming bike's Sep on and the
	/// outgoing bike's Sep off at once, without waiting for the delayed hide.
	/// </summary>
	public GameObject b1Sep;
	public GameObject b2Sep;
	public GameObject b3Sep;
	public GameObject b4Sep;
	public GameObject b5Sep;
	public GameObject b6Sep;
	public GameObject b7Sep;
	public GameObject b8Sep;
	public GameObject b9Sep;
	public GameObject b10Sep;

	/// <summary>
	/// Static so the choice survives Application.LoadLevel into the "Mode Selection" scene.
	/// OnClickSelect clears them before recording the new choice.
	/// </summary>
	public static bool BMat1;
	public static bool BMat2;
	public static bool BMat3;
	public static bool BMat4;
	public static bool BMat5;
	public static bool BMat6;
	public static bool BMat7;
	public static bool BMat8;
	public static bool BMat9;
	public static bool BMat10;

	public AudioClip buttonClick;
	public AudioSource audioSource;
	/// <summary>
	/// checkerN becomes true when bike N is stepped away from and false when it is stepped to; the
	/// arrow handlers skip bikes with it set, the bNOff callbacks hide only while it is still set,
	/// and OnClickSelect ignores such bikes.
	/// </summary>
	bool checker1,checker2,checker3,checker4,checker5,checker6,checker7,checker8,checker9,checker10;

	// Use this for initialization
	void Start () {
		// Invoke delays run on scaled time, so with a time scale of zero the delayed hide and
		// stopRun calls scheduled here would never fire.
		Time.timeScale = 1;
		audioSource = GetComponent<AudioSource> ();
		// SoundOn is set by camOnBikesMAInMAnu.SoundOnn, which also disables the menu music
		// player; here it turns off this object's AudioListener.
		if (camOnBikesMAInMAnu.SoundOn) {
			transform.GetComponent<AudioListener> ().enabled = false;
		}

		cam.GetComponent<Camera> ().enabled = true;


	}
	
	// Update is called once per frame
	void Update () {
		// Escape plays the click at half volume and loads the main menu at once, the same as
		// OnClickBack.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			audioSource.clip = buttonClick;
			audioSource.PlayOneShot (buttonClick, 0.5f);
			Application.LoadLevel ("Main Manu");
		}
	}

	/// <summary>
	/// Steps forward one bike. The else-if chain runs the first branch whose bike is active and not
	/// leaving, so one click moves exactly one bike even while the previous bike is still shown.
	/// Example: b1 showing and two quick clicks; the first moves to b2 and sets checker1, the
	/// second finds b1 active but checker1 set, skips it and moves b2 to b3, and b1Off hides b1 1.5
	/// s after the first click.
	/// </summary>
	public void OnClickRightArrow(){
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1f);
		if (b1.activeInHierarchy && !checker1) {
			// Outside the Main Manu scene AgainRun schedules no destroy, so after this leaving
			// animation the bike is removed only by the delayed b1Off.
			b1.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			// Keeps the leaving bike visible for 1.5 s while its animation plays; b1Off rechecks
			// checker1 when it fires.
			Invoke ("b1Off", 1.5f);
			b2.SetActive (true);
			b1Sep.SetActive(false);
			b2Sep.SetActive(true);
			// Plays the arrival clip on the incoming bike; stopRun2 one second later switches the
			// Biker's heavy child to its stop_run clip.
			b2.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun2", 1f);
			// These two flags are what the next click and the pending b1Off read, so both must be
			// set in every branch.
			checker1 = true;
			checker2 = false;
		} else if (b2.activeInHierarchy && !checker2) {
			b2.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b2Off", 1.5f);
			b3.SetActive (true);
			b2Sep.SetActive(false);
			b3Sep.SetActive(true);
			b3.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun3", 1f);
			checker2 = true;
			checker3 = false;
		} else if (b3.activeInHierarchy && !checker3) {
			b3.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			// Same step as the other branches, but b3 is hidden after 1 s instead of 1.5 s.
			Invoke ("b3Off", 1f);
			b4.SetActive (true);
			b3Sep.SetActive(false);
			b4Sep.SetActive(true);
			b4.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun4", 1f);
			checker3 = true;
			checker4 = false;
		} else if (b4.activeInHierarchy && !checker4) {
			b4.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b4Off", 1.5f);
			b5.SetActive (true);
			b4Sep.SetActive(false);
			b5Sep.SetActive(true);
			b5.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun5", 1f);
			checker4 = true;
			checker5 = false;
		} else if (b5.activeInHierarchy && !checker5) {
			b5.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b5Off", 1.5f);
			b6.SetActive (true);
			b5Sep.SetActive(false);
			b6Sep.SetActive(true);
			b6.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun6", 1f);
			checker5 = true;
			checker6 = false;
		} else if (b6.activeInHierarchy && !checker6) {
			b6.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b6Off", 1.5f);
			b7.SetActive (true);
			b6Sep.SetActive(false);
			b7Sep.SetActive(true);
			b7.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun7", 1f);
			checker6 = true;
			checker7 = false;
		} else if (b7.activeInHierarchy && !checker7) {
			b7.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b7Off", 1.5f);
			b8.SetActive (true);
			b7Sep.SetActive(false);
			b8Sep.SetActive(true);
			b8.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun8", 1f);
			checker7 = true;
			checker8 = false;
		} else if (b8.activeInHierarchy && !checker8) {
			b8.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b8Off", 1.5f);
			b9.SetActive (true);
			b8Sep.SetActive(false);
			b9Sep.SetActive(true);
			b9.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun9", 1f);
			checker8 = true;
			checker9 = false;
		} else if (b9.activeInHierarchy && !checker9) {
			b9.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b9Off", 1.5f);
			b10.SetActive (true);
			b9Sep.SetActive(false);
			b10Sep.SetActive(true);
			b10.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun10", 1f);
			checker9 = true;
			checker10 = false;
		} else if (b10.activeInHierarchy && !checker10) {
			b10.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b10Off", 1.5f);
			// If b1 is still visible from the step that left it, SetActive(true) changes nothing
			// and only clearing checker1 below keeps the pending b1Off from hiding it.
			b1.SetActive (true);
			b10Sep.SetActive(false);
			b1Sep.SetActive(true);
			b1.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun1", 1f);
			checker10 = true;
			checker1 = false;
		}
	}

	/// <summary>
	/// Mirror of OnClickRightArrow that steps to the previous bike, with b1 wrapping to b10; the
	/// same checker rules decide which bike moves.
	/// </summary>
	public void OnClickLeftArrow(){
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1f);
		if (b1.activeInHierarchy && !checker1) {
			b1.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			// For b1 the hide fires after 1 s; every other branch here waits 1.5 s.
			Invoke ("b1Off", 1f);
			b10.SetActive (true);
			b10Sep.SetActive(true);
			b1Sep.SetActive(false);
			b10.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun10", 1f);
			checker1 = true;
			checker10 = false;
		} else if (b2.activeInHierarchy && !checker2) {
			b2.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b2Off", 1.5f);
			// If b1 is still shown from a recent step, SetActive(true) is a no-op and clearing
			// checker1 below makes its pending b1Off leave it visible.
			b1.SetActive (true);
			b1Sep.SetActive(true);
			b2Sep.SetActive(false);
			b1.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun1", 1f);
			checker1 = false;
			checker2 = true;
		} else if (b3.activeInHierarchy && !checker3) {
			b3.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b3Off", 1.5f);
			b2.SetActive (true);
			b2Sep.SetActive(true);
			b3Sep.SetActive(false);
			b2.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun2", 1f);
			checker2 = false;
			checker3 = true;
		} else if (b4.activeInHierarchy && !checker4) {
			b4.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b4Off", 1.5f);
			b3.SetActive (true);
			b3Sep.SetActive(true);
			b4Sep.SetActive(false);
			b3.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun3", 1f);
			checker3 = false;
			checker4 = true;
		} else if (b5.activeInHierarchy && !checker5) {
			b5.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b5Off", 1.5f);
			b4.SetActive (true);
			b4Sep.SetActive(true);
			b5Sep.SetActive(false);
			b4.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun4", 1f);
			checker4 = false;
			checker5 = true;
		} else if (b6.activeInHierarchy && !checker6) {
			b6.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b6Off", 1.5f);
			b5.SetActive (true);
			b5Sep.SetActive(true);
			b6Sep.SetActive(false);
			b5.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun5", 1f);
			checker5 = false;
			checker6 = true;
		} else if (b7.activeInHierarchy && !checker7) {
			b7.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b7Off", 1.5f);
			b6.SetActive (true);
			b6Sep.SetActive(true);
			b7Sep.SetActive(false);
			b6.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun6", 1f);
			checker6 = false;
			checker7 = true;
		} else if (b8.activeInHierarchy && !checker8) {
			b8.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b8Off", 1.5f);
			b7.SetActive (true);
			b7Sep.SetActive(true);
			b8Sep.SetActive(false);
			b7.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun7", 1f);
			checker7 = false;
			checker8 = true;
		} else if (b9.activeInHierarchy && !checker9) {
			b9.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b9Off", 1.5f);
			b8.SetActive (true);
			b8Sep.SetActive(true);
			b9Sep.SetActive(false);
			b8.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun8", 1f);
			checker8 = false;
			checker9 = true;
		} else if (b10.activeInHierarchy && !checker10) {
			b10.transform.FindChild ("Biker").GetComponent <mainManu> ().AgainRun ();
			Invoke ("b10Off", 1.5f);
			b9.SetActive (true);
			b9Sep.SetActive(true);
			b10Sep.SetActive(false);
			b9.transform.FindChild ("Biker").GetComponent <Animation> ().Play ("bikeAtMAinManu");
			Invoke ("stopRun9", 1f);
			checker9 = false;
			checker10 = true;
		}
	}

	/// <summary>
	/// Invoke targets; the names must match the strings passed to Invoke exactly, since Invoke
	/// looks methods up by name. A bike brought back before its hide fires stays shown.
	/// </summary>
	void b1Off(){
		if (checker1)
			b1.SetActive (false);
	}
	void b2Off(){
		if (checker2)
			b2.SetActive (false);
	}
	void b3Off(){
		if (checker3)
			b3.SetActive (false);
	}
	void b4Off(){
		if (checker4)
			b4.SetActive (false);
	}
	void b5Off(){
		if (checker5)
			b5.SetActive (false);
	}
	void b6Off(){
		if (checker6)
			b6.SetActive (false);
	}
	void b7Off(){
		if (checker7)
			b7.SetActive (false);
	}
	void b8Off(){
		if (checker8)
			b8.SetActive (false);
	}
	void b9Off(){
		if (checker9)
			b9.SetActive (false);
	}
	void b10Off(){
		if (checker10)
			b10.SetActive (false);
	}


	/// <summary>
	/// During a transition two bikes are active; the leaving one (checkerN set) is skipped, so only
	/// the incoming bike's BMat flag is set.
	/// </summary>
	public void OnClickSelect(){
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1f);
		BMat1 = BMat2 = BMat3 = BMat4 = BMat5 = BMat6 = BMat7 = BMat8 = BMat9 = BMat10 = false;
		// Example: just after stepping b3 to b4, b3 is active with checker3 set and b4 active with
		// checker4 clear, so only BMat4 becomes true.
		if (b1.activeInHierarchy && !checker1) {
			BMat1 = true;
			// Loading by name requires the Mode Selection scene to be in the build settings.
			Application.LoadLevel ("Mode Selection");
		} if (b2.activeInHierarchy && !checker2) {
			BMat2 = true;
			Application.LoadLevel ("Mode Selection");
		} if (b3.activeInHierarchy && !checker3) {
			BMat3 = true;
			Application.LoadLevel ("Mode Selection");
		} if (b4.activeInHierarchy && !checker4) {
			BMat4 = true;
			Application.LoadLevel ("Mode Selection");
		} if (b5.activeInHierarchy && !checker5) {
			BMat5 = true;
			Application.LoadLevel ("Mode Selection");
		} if (b6.activeInHierarchy && !checker6) {
			BMat6 = true;
			Application.LoadLevel ("Mode Selection");
		} if (b7.activeInHierarchy && !checker7) {
			BMat7 = true;
			Application.LoadLevel ("Mode Selection");
		} if (b8.activeInHierarchy && !checker8) {
			BMat8 = true;
			Application.LoadLevel ("Mode Selection");
		} if (b9.activeInHierarchy && !checker9) {
			BMat9 = true;
			Application.LoadLevel ("Mode Selection");
		} if (b10.activeInHierarchy && !checker10) {
			BMat10 = true;
			Application.LoadLevel ("Mode Selection");
		}
	}

	/// <summary>
	/// Plays the click at half volume and returns to the main menu without touching the BMat flags,
	/// so an earlier choice stays recorded.
	/// </summary>
	public void OnClickBack(){
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 0.5f);
		Application.LoadLevel ("Main Manu");
	}

	//stopRun
	void stopRun1(){
		// Invoke targets scheduled 1 s after a bike arrives; each calls that bike's
		// mainManu.stopRun, which outside the Main Manu scene only plays stop_run on the heavy
		// child and schedules no further AgainRun.
		b1.transform.FindChild("Biker").GetComponent <mainManu> ().stopRun ();
	}
	void stopRun2(){
		b2.transform.FindChild("Biker").GetComponent <mainManu> ().stopRun ();
	}
	void stopRun3(){
		b3.transform.FindChild("Biker").GetComponent <mainManu> ().stopRun ();
	}
	void stopRun4(){
		b4.transform.FindChild("Biker").GetComponent <mainManu> ().stopRun ();
	}
	void stopRun5(){
		b5.transform.FindChild("Biker").GetComponent <mainManu> ().stopRun ();
	}void stopRun6(){
		b6.transform.FindChild("Biker").GetComponent <mainManu> ().stopRun ();
	}void stopRun7(){
		b7.transform.FindChild("Biker").GetComponent <mainManu> ().stopRun ();
	}void stopRun8(){
		b8.transform.FindChild("Biker").GetComponent <mainManu> ().stopRun ();
	}void stopRun9(){
		b9.transform.FindChild("Biker").GetComponent <mainManu> ().stopRun ();
	}void stopRun10(){
		b10.transform.FindChild("Biker").GetComponent <mainManu> ().stopRun ();
	}

}
