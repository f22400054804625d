/*
 * Drives the in-game camera: each of three button handlers plays a click, starts a named position
 * animation and swaps which button object is visible, while Update pulls the camera to its
 * parent's origin during a ramp view and clears bike.RampCam three seconds later.
 */
using UnityEngine;

public class Camera1 : MonoBehaviour {

	public BikeController bike;
	public GameObject Cam1;
	public GameObject Cam2;
	public GameObject Cam3;
	public AudioClip buttonClick;

	public AudioSource audioSource;




	void Start () {

		if(camOnBikesMAInMAnu.SoundOn){


			bike.GetComponent<AudioSource>().enabled = false;
			transform.GetComponent<AudioListener>().enabled = false;
		}


		audioSource = GetComponent<AudioSource>();

		Cam2.SetActive(false);
		Cam3.SetActive(false);
	}

	/// <summary>
	/// The visible button rotates from Cam1 to Cam2 to Cam3 and back, so each click exposes the
	/// button for the next view.
	/// </summary>
	public void OnClickCam1(){

		audioSource.clip = buttonClick;
		audioSource.PlayOneShot(buttonClick, 0.2f);
		transform.GetComponent<Animation>().Play("camPos1");

		Cam1.SetActive(false);
		Cam2.SetActive(true);
		Cam3.SetActive(false);
	}

	public void OnClickCam2(){

		audioSource.clip = buttonClick;
		audioSource.PlayOneShot(buttonClick, 0.2f);
		transform.GetComponent<Animation>().Play("camPos2");

		Cam1.SetActive(false);
		Cam2.SetActive(false);
		Cam3.SetActive(true);
	}

	public void OnClickCam3(){
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot(buttonClick, 0.2f);
		transform.GetComponent<Animation>().Play("camPos3");
		Cam1.SetActive(true);
		Cam2.SetActive(false);
		Cam3.SetActive(false);
	}





	// Update is called once per frame
	void Update () {

		if(bike.RampCam){
			
			
			// Each axis closes a fraction deltaTime*2 of its remaining gap per frame; at 60 fps
			// that is about 3.3%.
			transform.localPosition = new Vector3(Mathf.Lerp(transform.localPosition.x, 0, Time.deltaTime * 2 ), Mathf.Lerp(transform.localPosition.y, 0, Time.deltaTime * 2 ), Mathf.Lerp(transform.localPosition.z, 0, Time.deltaTime * 2 ));
			transform.localRotation = Quaternion.identity;
			// One RampCamOff at a time, 3 seconds after the ramp view began.
			if(!IsInvoking("RampCamOff"))
				Invoke("RampCamOff", 3.0f);
		}

	}

	void RampCamOff(){
		bike.RampCam = false;
	}

}
