/*
 * Moves a traffic car forward along z and makes it change lane before ramps. FixedUpdate casts a
 * ray 10 units ahead from cube; a Ramp hit sets one of three flags by the car's x. Update follows
 * that flag with a lerp while an indicator blinks, and a delayed clear nudges the car back. During
 * an invisible rush the car drops its collider for 4 seconds.
 */
using UnityEngine;

public class ModelCars : MonoBehaviour {

	public BikeController BikeController;
    private GameObject bike;
    public float carSpeed = 0.1f;
	public float alpha;
	private Vector3 temp1;
	private Vector3 temp2;
	private Vector3 temp3;
	public Transform cube;
	
	
	private bool check1;
	private bool check2;
	private bool check3;
	private bool RightInd;
	private bool LeftInd;
	public GameObject L_Indicator;
	public GameObject R_Indicator;

	public AudioSource audioSource;
	public AudioClip CarPlay;

	void Start () {
	
		LeftInd = true;
		RightInd = true;
		bike = GameObject.FindWithTag ("BikeBody");
		L_Indicator.SetActive (false);
		R_Indicator.SetActive (false);
		audioSource = GetComponent<AudioSource>();
	}

	// Update is called once per frame
	void Update () {

		// The engine clip starts once and plays through.
		audioSource.volume = 0.5f;
		audioSource.clip = CarPlay;
		if(!audioSource.isPlaying)
			audioSource.Play();
		
		// Lerping toward z+carSpeed*2 by deltaTime*18 advances 36*carSpeed*deltaTime per frame,
		// which is 3.6 units per second at the default 0.1.
		transform.position = new Vector3 (transform.position.x, transform.position.y, Mathf.Lerp(transform.position.z, transform.position.z+carSpeed*2,Time.deltaTime*18f));
		
		
		if(BikeController.invisibleRush){
			
			// Acts only while the bike's material has a nonzero _Cutoff, and queues
			// InActiveInvisibleRush every frame until the first call clears invisibleRush.
			if(bike.GetComponent<Renderer>().material.GetFloat("_Cutoff") != 0){
				
				
				BikeController.booster = true;
				
				gameObject.GetComponent<Collider>().enabled = false;
				
				
				Invoke ("InActiveInvisibleRush",4f);
			}
		}
	

		if (check1) {
		
			// Moves x by 2*deltaTime of the gap to 1.12 each frame, about 3% per frame at 60 fps.
			transform.position = new Vector3 (Mathf.Lerp(transform.position.x, 1.12f, Time.deltaTime * 2f), transform.position.y, transform.position.z);
			
			// Queued every frame while check1 holds, so Check1False runs repeatedly about 3
			// seconds later.
			Invoke ("Check1False", 3f);
		}
		if (check2) {
			
			
			transform.position = new Vector3 (Mathf.Lerp(transform.position.x, 0.02f, Time.deltaTime * 2f), transform.position.y, transform.position.z);
			
			Invoke ("Check2False", 3f);
			
		}
		if(check3){
			
			
			transform.position = new Vector3 (Mathf.Lerp(transform.position.x, 0.02f, Time.deltaTime * 2f), transform.position.y, transform.position.z);
			
			Invoke ("Check3False", 3f);
		}	
	
	
	
	}


	void FixedUpdate() {
		RaycastHit hit;
		
		if (Physics.Raycast (cube.position, Vector3.forward, out hit, 10)) {
			
			if(hit.collider != null){
				
				
				if(hit.collider.tag == "Ramp"){
					
					// The middle band (-0.45, 0.7) steers right to 1.12, above 0.7 steers left to
					// 0.02, and below -0.45 steers right to 0.02; x exactly at 0.7 or -0.45 sets
					// no flag.
					if(transform.position.x < 0.7f && transform.position.x > -0.45f){
							
							check1 = true;
							
							RightIndicatorOn();
							Invoke ("StopIndicators", 2f);
						
					}
					else if(transform.position.x > 0.7f){
						
						
						check2 = true;
						
						LeftIndicatorOn();
						Invoke ("StopIndicators", 2f);
						
					}
					else if(transform.position.x  < -0.45f){
						
						check3 = true;
						
						RightIndicatorOn();
						Invoke ("StopIndicators", 2f);
						
					}
					
					
				}
			}
		}
	}


	void Check1False(){

		check1 = false;
		// Takes one lerp step back toward 0.02 and blinks the left indicator only while LeftInd is
		// still true.
		transform.position = new Vector3 (Mathf.Lerp(transform.position.x, 0.02f, Time.deltaTime * 2f), transform.position.y, transform.position.z);
	
		if(LeftInd){
			
			LeftIndicatorOn();
			Invoke ("StopIndicators", 2f);
			LeftInd = false;
		}
	
	}
	void Check2False(){
		
		check2 = false;
		transform.position = new Vector3 (Mathf.Lerp(transform.position.x, 1.12f, Time.deltaTime * 2f), transform.position.y, transform.position.z);
		
		if(RightInd){
			
			RightIndicatorOn();
			Invoke ("StopIndicators", 2f);
			RightInd = false;
			
		}
		
	}
	void Check3False(){

		check3 = false;
		transform.position = new Vector3 (Mathf.Lerp(transform.position.x, -1.12f, Time.deltaTime * 2f), transform.position.y, transform.position.z);
		
		
		if(LeftInd){
			
			LeftIndicatorOn();
			Invoke ("StopIndicators", 2f);
			LeftInd = false;
		}

	}

	
	void InActiveInvisibleRush(){

		
		BikeController.invisibleRush = false;
		gameObject.GetComponent<Collider>().enabled = true;
		
		
	}


	void LeftIndicatorOn(){
		R_Indicator.SetActive (false);
		L_Indicator.SetActive (true);
		// Blinks with a 0.6 second period, 0.3 s on and 0.3 s off, after cancelling any pending
		// right-side calls.
		Invoke ("LeftIndicatorOff", 0.3f);
		
		CancelInvoke ("RightIndicatorOff");
		CancelInvoke ("RightIndicatorOn");
	}
	
	void LeftIndicatorOff(){
		L_Indicator.SetActive (false);
		Invoke ("LeftIndicatorOn", 0.3f);
		
		
	}
	
	void RightIndicatorOn(){
		CancelInvoke ("LeftIndicatorOff");
		CancelInvoke ("LeftIndicatorOn");
		L_Indicator.SetActive (false);
		R_Indicator.SetActive (true);
		Invoke ("RightIndicatorOff", 0.3f);
		
	}
	
	void RightIndicatorOff(){
		
		R_Indicator.SetActive (false);
		Invoke ("RightIndicatorOn", 0.3f);
		
		// Every right blink queues another StopIndicators 2 seconds out; the first of these to run
		// cancels the blinking.
		Invoke ("StopIndicators", 2f);
	}
	
	
	void StopIndicators(){
		
		CancelInvoke ("RightIndicatorOff");
		CancelInvoke ("RightIndicatorOn");
		CancelInvoke ("LeftIndicatorOff");
		CancelInvoke ("LeftIndicatorOn");
		
		L_Indicator.SetActive (false);
		R_Indicator.SetActive (false);
		
		RightInd = true;
		LeftInd = true;
		
		
		
	}
	
}
