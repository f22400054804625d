/*
 * Drives a rival bike. Once its "start" animation ends it rides forward with slow_run and an
 * engine loop, and it destroys itself after falling 15 units behind the Player-tagged object. Kick
 * or punch flags set from outside play its death once and stop it for good. Ramps ahead shift its
 * lane as with traffic cars but without indicators, and an invisible rush disables its collider
 * for 4 seconds.
 */
using UnityEngine;

public class OtherBikeC : MonoBehaviour {

	public BikeController BikeController;

	private GameObject MyHeavy;
	public bool otherKickAnim;									//Animation
	
	public bool animPunch;									//Animation
	public float bikeSpeed = 0.1f;
	
	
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
		
		
		// Looks up the Player tag every frame; a bike more than 15 units behind on z is destroyed.
		if(transform.position.z - GameObject.FindWithTag("Player").transform.position.z < -15f){
			
			Destroy(gameObject);
		}
		
		
		if(!GetComponent<Animation>().IsPlaying("start")){
			
			if(!otherKickAnim){				//animation
				if(!animPunch){				//animation
					if(!dead){
						
						// Advances 36*bikeSpeed*deltaTime per frame, 3.6 units per second at the
						// default 0.1.
						transform.position = new Vector3 (transform.position.x, transform.position.y, Mathf.Lerp(transform.position.z, transform.position.z+bikeSpeed*2,Time.deltaTime*18f));
						
						
						GetComponent<Animation>().Play("slow_run");
						
						// The engine clip restarts at volume 0.1 whenever it has finished, so it
						// loops while riding; a disabled AudioSource component keeps it silent.
						if(GetComponent<AudioSource>().enabled && !audioSource.isPlaying){
							
							
							
							audioSource.volume = 0.1f;
							audioSource.clip = runBikeSound;
							audioSource.Play ();
							
							
						}
						
					}
				}
			}
			
			
		}
		
		
		
		
		
		
		// Hit flags stay set for 1 second until StopOtherAnim; sound and death play once, as dead
		// stays true, stopping forward motion for good.
		if(otherKickAnim && !dead){					//animation
			audioSource.volume = 1f;
			audioSource.clip = deathS;
			audioSource.Play ();
			
			anim["death"].speed = 1.5f;
			GetComponent<Animation>().Play("death");
			Invoke ("StopOtherAnim",1f);
			transform.Translate(0,0,0);
			dead = true;
			
			
		}
		
		// A punch runs the same death as a kick; whichever flag is seen first sets dead, and the
		// other is then ignored.
		if(animPunch && !dead){						//punch animation
			audioSource.volume = 1f;
			audioSource.clip = deathS;
			audioSource.Play ();
			
			anim["death"].speed = 1.5f;
			GetComponent<Animation>().Play("death");	
			
			
			Invoke ("StopOtherAnim",1f);
			transform.Translate(0,0,0);
			
			
			dead = true;
		}
		
		
		if(BikeController.invisibleRush){
			
			if(MyHeavy.GetComponent<Renderer>().material.GetFloat("_Cutoff") != 0){
				
				
				BikeController.booster = true;
				
				gameObject.GetComponent<Collider>().enabled = false;
				
				
				Invoke ("InActiveInvisibleRush",4f);
			}
		}
		
		
		if (check1) {
			
			// Factor deltaTime*1 is half the traffic car's, about 1.7% of the gap to 1.12 per
			// frame at 60 fps.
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
					
					// Same bands as traffic cars: the middle goes to 1.12, and the right and left
					// edges go to 0.02.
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
		
		
	}
	
	
	void Check1False(){
		
		
		check1 = false;
		
		// One lerp step toward 0.02; each call queued while check1 stayed set adds another.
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
		// Clearing both flags does not revive the bike, since dead stays true.
		otherKickAnim = false;
		
		animPunch = false;		//punchAnim
		
	}
	
	void InActiveInvisibleRush(){
		
		
		BikeController.invisibleRush = false;
		gameObject.GetComponent<Collider>().enabled = true;
		
	}
}
