/*
 * Handles the bike's trigger hits on traffic and rival bikes. A car tagged Respawn is identified
 * by the first body child name that matches. Its hit animation then plays, its mover's carSpeed is
 * zeroed, its collider is disabled and the static car counter rises. Tagged bikes raise the bike
 * counter and set a kick flag. Every hit drops the bike to forward velocity 4 and schedules
 * BikeSpeedNormal to restore 8 half a second later, and once both counters reach 3, bike.mission
 * is set.
 */
using UnityEngine;

public class CarHit : MonoBehaviour {

	public BikeController bike;

	public AudioClip kickSound;
	public AudioClip brakeSound;
	private AudioSource audioSource;

	void Awake () {

	
		audioSource = GetComponent<AudioSource>();
	}

	void Start () {

		// With this collider disabled from Start, no OnTriggerEnter arrives here until it is
		// enabled again.
		transform.GetComponent<Collider> ().enabled = false;

	}

	void Update () {

	
	}
	void OnTriggerEnter(Collider col){


		if(col.gameObject.tag == "Respawn"){

			// The else-if order decides which branch runs when a car has more than one of these
			// child names; only that first match is handled.
			if(col.transform.FindChild ("car_body")){

				col.GetComponent<AudioSource>().clip =brakeSound;
				// The brake sound plays on the car's own AudioSource; the kick sound further down
				// plays on this object's source.
				col.GetComponent<AudioSource>().PlayOneShot(brakeSound, 1f);

				// The counter is a static on BikeController, shared across instances, and this
				// class never resets it.
				BikeController.carHitcounter ++;

				col.transform.FindChild ("car_body").GetComponent<Animation> ().Play ("CarHit1R");
				// Assigning the whole velocity also zeroes its x and y, so sideways drift and
				// vertical motion stop at impact.
				bike.transform.GetComponent<Rigidbody>().velocity = new Vector3( 0, 0, 4 );
				col.transform.GetComponent<Ttranslate>().carSpeed = 0.0f;
				// Disabling the car's collider keeps the same car from triggering and counting
				// again while it stays disabled.
				col.gameObject.GetComponent<Collider>().enabled = false;
				// Each hit queues its own BikeSpeedNormal, so two hits 0.3 s apart restore speed
				// at 0.5 s and 0.8 s after the first.
				Invoke("BikeSpeedNormal", 0.5f);

				audioSource.clip = kickSound;
				audioSource.PlayOneShot(kickSound, 1f);




			}


			else if(col.transform.FindChild("car_02_body")){

				col.GetComponent<AudioSource>().clip =brakeSound;
				col.GetComponent<AudioSource>().PlayOneShot(brakeSound, 1f);

				BikeController.carHitcounter ++;
				
				col.transform.FindChild ("car_02_body").GetComponent<Animation> ().Play ("CarHit2R");
				bike.transform.GetComponent<Rigidbody>().velocity = new Vector3( 0, 0, 4 );
				Invoke("BikeSpeedNormal", 0.5f);
				col.transform.GetComponent<Ttranslate>().carSpeed = 0.0f;
				col.gameObject.GetComponent<Collider>().enabled = false;
				audioSource.clip = kickSound;
				audioSource.PlayOneShot(kickSound, 1f);
			}


			else if(col.transform.FindChild("car_body3")){

				col.GetComponent<AudioSource>().clip =brakeSound;
				col.GetComponent<AudioSource>().PlayOneShot(brakeSound, 1f);

				BikeController.carHitcounter ++;

				col.transform.FindChild ("car_body3").GetComponent<Animation> ().Play ("CarHit3R");
				bike.transform.GetComponent<Rigidbody>().velocity = new Vector3( 0, 0, 4 );
				Invoke("BikeSpeedNormal", 0.5f);

				col.transform.GetComponent<Ttranslate>().carSpeed = 0.0f;
				col.gameObject.GetComponent<Collider>().enabled = false;
				audioSource.clip = kickSound;
				audioSource.PlayOneShot(kickSound, 1f);
			}


			else if(col.transform.FindChild("car_body4")){

				// This branch and the Car_Body_2 branch play no brake sound on the car; the rest
				// matches the other branches.
				BikeController.carHitcounter ++;

				col.transform.FindChild ("car_body4").GetComponent<Animation> ().Play ("CarHit4R");
				bike.transform.GetComponent<Rigidbody>().velocity = new Vector3( 0, 0, 4 );
				Invoke("BikeSpeedNormal", 0.5f);

				col.transform.GetComponent<Ttranslate>().carSpeed = 0.0f;
				col.gameObject.GetComponent<Collider>().enabled = false;
				audioSource.clip = kickSound;
				audioSource.PlayOneShot(kickSound, 1f);
			}


			else if(col.transform.FindChild("car_05_body")){

				col.GetComponent<AudioSource>().clip =brakeSound;
				col.GetComponent<AudioSource>().PlayOneShot(brakeSound, 1f);

				BikeController.carHitcounter ++;

				col.transform.FindChild ("car_05_body").GetComponent<Animation> ().Play ("CarHit5R");
				bike.transform.GetComponent<Rigidbody>().velocity = new Vector3( 0, 0, 4 );
				Invoke("BikeSpeedNormal", 0.5f);

				col.transform.GetComponent<Ttranslate>().carSpeed = 0.0f;
				col.gameObject.GetComponent<Collider>().enabled = false;
				audioSource.clip = kickSound;
				audioSource.PlayOneShot(kickSound, 1f);

			}


			//Utility

			else if(col.transform.FindChild("Car_Body_1")){
				
				col.GetComponent<AudioSource>().clip =brakeSound;
				col.GetComponent<AudioSource>().PlayOneShot(brakeSound, 1f);

				BikeController.carHitcounter ++;

				col.transform.FindChild ("Car_Body_1").GetComponent<Animation> ().Play ("MCar1R");
				bike.transform.GetComponent<Rigidbody>().velocity = new Vector3( 0, 0, 4 );
				Invoke("BikeSpeedNormal", 0.5f);
				
				// The Car_Body_ variants stop their ModelCars component rather than Ttranslate.
				col.transform.GetComponent<ModelCars>().carSpeed = 0.0f;
				col.gameObject.GetComponent<Collider>().enabled = false;
				audioSource.clip = kickSound;
				audioSource.PlayOneShot(kickSound, 1f);
			}
			else if(col.transform.FindChild("Car_Body_2")){

				BikeController.carHitcounter ++;

				col.transform.FindChild ("Car_Body_2").GetComponent<Animation> ().Play ("MCar2R");
				bike.transform.GetComponent<Rigidbody>().velocity = new Vector3( 0, 0, 4 );
				Invoke("BikeSpeedNormal", 0.5f);
				
				col.transform.GetComponent<ModelCars>().carSpeed = 0.0f;
				col.gameObject.GetComponent<Collider>().enabled = false;
				audioSource.clip = kickSound;
				audioSource.PlayOneShot(kickSound, 1f);
			}
			else if(col.transform.FindChild("Car_Body_3")){
				col.GetComponent<AudioSource>().clip =brakeSound;
				col.GetComponent<AudioSource>().PlayOneShot(brakeSound, 1f);

				BikeController.carHitcounter ++;

				col.transform.FindChild ("Car_Body_3").GetComponent<Animation> ().Play ("MCar3R");
				bike.transform.GetComponent<Rigidbody>().velocity = new Vector3( 0, 0, 4 );
				Invoke("BikeSpeedNormal", 0.5f);
				
				col.transform.GetComponent<ModelCars>().carSpeed = 0.0f;
				col.gameObject.GetComponent<Collider>().enabled = false;
				audioSource.clip = kickSound;
				audioSource.PlayOneShot(kickSound, 1f);
			}

		}






		// These are separate if statements rather than else-if, but a GameObject has one tag, so
		// at most one of the three blocks runs. Rival bikes keep their colliders, so re-entering
		// the same bike counts again.
		if(col.gameObject.tag == "otherBike") {

			BikeController.BikeHitCounter ++;

			col.gameObject.GetComponent<OtherBikeC>().otherKickAnim = true;
			bike.transform.GetComponent<Rigidbody>().velocity = new Vector3( 0, 0, 4 );
			Invoke("BikeSpeedNormal", 0.5f);
			audioSource.clip = kickSound;
			audioSource.PlayOneShot(kickSound, 1f);
		}


		if(col.gameObject.tag == "otherHeavy") {

			BikeController.BikeHitCounter ++;
			
			col.gameObject.GetComponent<OtherHeavyBike>().HeavyKick = true;
			bike.transform.GetComponent<Rigidbody>().velocity = new Vector3( 0, 0, 4 );
			Invoke("BikeSpeedNormal", 0.5f);
			audioSource.clip = kickSound;
			audioSource.PlayOneShot(kickSound, 1f);
		}

		// Checked after this hit is counted, so the hit that brings both counters to 3 sets the
		// mission flag.
		if(BikeController.carHitcounter >= 3 && BikeController.BikeHitCounter >= 3)
		{
			bike.mission = true;
		}

	}

	/// <summary>
	/// Restores cruising speed to forward velocity 8, again zeroing x and y velocity.
	/// </summary>
	void BikeSpeedNormal (){
		bike.transform.GetComponent<Rigidbody>().velocity = new Vector3( 0, 0, 8);
	}


}
