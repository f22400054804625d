/*
 * Drives a heavy rival bike the same way as the lighter rival. It rides forward after the start
 * animation and destroys itself 15 units behind the Player. HeavyKick or HeavyPunch triggers a
 * one-time death, and it shifts lane before ramps. Its engine loop plays at volume 0.5, and its
 * invisible-rush check runs in FixedUpdate instead of Update.
 */
using UnityEngine;

public class OtherHeavyBike : MonoBehaviour {

	public BikeController BikeController;

	private GameObject MyHeavy;
	public bool HeavyKick;									//Animation

	public bool HeavyPunch;									//Animation
	public float heavySpeed = 0.1f;
	

	public Transform cube;		//sides detect cube
    
	private Vector3 temp1;

	private bool check1;
	private bool check2;
	private bool check3;
	private bool dead;

	public Animation anim;
	public AudioSource audioSource;
	public AudioClip runBikeSound;
	public AudioClip deathS;

	void Start () {


		MyHeavy = GameObject.FindWithTag ("BikeBody");

		audioSource = GetComponent<AudioSource>();

	}
	

	void Update () {
	

		// Z distance to the Player-tagged object, found by tag each frame; below -15 the bike is
		// destroyed.
		if(transform.position.z - GameObject.FindWithTag("Player").transform.position.z < -15f){

			Destroy(gameObject);
		}


		if(!GetComponent<Animation>().IsPlaying("start")){
			
		if(!HeavyKick){				//animation
		     if(!HeavyPunch){				//animation
			        if(!dead){
				
                        // Advances 36*heavySpeed*deltaTime per frame, so 3.6 units per second at
                        // the default 0.1.
                        transform.position = new Vector3 (transform.position.x, transform.position.y, Mathf.Lerp(transform.position.z, transform.position.z+heavySpeed*2,Time.deltaTime*18f));


				
                        GetComponent<Animation>().Play("slow_run");

				

         // Restarts the engine clip at half volume once it ends; a disabled AudioSource keeps it
         // quiet.
         if(GetComponent<AudioSource>().enabled && !audioSource.isPlaying){
			
			

				audioSource.volume = 0.5f;
				audioSource.clip = runBikeSound;
				audioSource.Play ();

				
				
		                 }

		}
	}
}


		}




		
		// Death sound and animation play once; StopOtherAnim clears the flag a second later.
		if(HeavyKick && !dead){					//animation
			audioSource.volume = 1f;
			audioSource.clip = deathS;
			audioSource.Play ();

			anim["death"].speed = 1.5f;
						GetComponent<Animation>().Play("death");
						// StopOtherAnim only clears the hit flags; dead remains set, so this bike
						// never rides again.
						Invoke ("StopOtherAnim",1f);
			                    transform.Translate(0,0,0);
						dead = true;
		}
		
		if(HeavyPunch && !dead){						//punch animation
			audioSource.volume = 1f;
			audioSource.clip = deathS;
			audioSource.Play ();

			anim["death"].speed = 1.5f;
						GetComponent<Animation>().Play("death");
					
						
						Invoke ("StopOtherAnim",1f);
			transform.Translate(0,0,0);

			dead = true;
		}


		if (check1) {
		
				// Moves x by deltaTime of the gap to 1.12 per frame, and queues Check1False each
				// frame while check1 holds.
				transform.position = new Vector3 (Mathf.Lerp(transform.position.x, 1.12f, Time.deltaTime * 1f), transform.position.y, transform.position.z);
			
				Invoke ("Check1False", 3f);
		}
		if (check2) {


				transform.position = new Vector3 (Mathf.Lerp(transform.position.x, 0.02f, Time.deltaTime), transform.position.y, transform.position.z);

				Invoke ("Check2False", 3f);

		}
		if(check3){


				transform.position = new Vector3 (Mathf.Lerp(transform.position.x, 0.02f, Time.deltaTime), transform.position.y, transform.position.z);

				Invoke ("Check3False", 3f);
				}	


	}

	void FixedUpdate() {

		RaycastHit hit;
		
		if (Physics.Raycast (cube.position, Vector3.forward, out hit, 10)) {
			
			if(hit.collider != null){
				
				
				if(hit.collider.tag == "Ramp"){
					
					// x in (-0.45, 0.7) heads for 1.12, and x above 0.7 or below -0.45 heads for
					// 0.02; the exact boundaries set nothing.
					if(transform.position.x < 0.7f && transform.position.x > -0.45f){
							
							check1 = true;
						
					}
					else if(transform.position.x > 0.7f){
						
						
						check2 = true;
						
					}
					else if(transform.position.x  < -0.45f){
						
						check3 = true;
						
					}


					
				}
			}
		}



		if(BikeController.invisibleRush){

			// Runs per physics step, so InActiveInvisibleRush is queued every step until the first
			// call, 4 seconds later, clears invisibleRush and turns the collider back on.
			if(MyHeavy.GetComponent<Renderer>().material.GetFloat("_Cutoff") != 0){
			

					BikeController.booster = true;

					gameObject.GetComponent<Collider>().enabled = false;
					
						
						Invoke ("InActiveInvisibleRush",4f);
				}
		}
	}


	void Check1False(){


			check1 = false;

		// A single lerp step back toward 0.02 with factor deltaTime*2.
		transform.position = new Vector3 (Mathf.Lerp(transform.position.x, 0.02f, Time.deltaTime *2f), transform.position.y, transform.position.z);
		
	}
	void Check2False(){
		
			check2 = false;

		transform.position = new Vector3 (Mathf.Lerp(transform.position.x, 1.12f, Time.deltaTime * 2f), transform.position.y, transform.position.z);

		
		
	}
	void Check3False(){
		
			check3 = false;
			
		transform.position = new Vector3 (Mathf.Lerp(transform.position.x, -1.12f, Time.deltaTime *2f), transform.position.y, transform.position.z);

		
	}

	void StopOtherAnim(){

		transform.Translate(0,0,0);
		// Clears both hit flags one second after the death starts.
		HeavyKick = false;
		
		HeavyPunch = false;		//punchAnim

	}


	void InActiveInvisibleRush(){

		
		BikeController.invisibleRush = false;
		gameObject.GetComponent<Collider>().enabled = true;
		
	}
}
