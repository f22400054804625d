/*
 * Handles the hits of the bike's punch trigger on traffic cars and rival bikes. OnTriggerEnter
 * tells car models apart by the name of a direct child, then plays that model's hit animation and
 * stops the car. It also plays a brake sound on the car and a punch sound here, while rival bikes
 * are flagged through their own components. Each handled hit counts into static BikeController
 * counters and slows the bike to 4 along z, and BikeSpeedNormal restores 8 after a delay. The
 * mission flag is raised once both counters reach three.
 */
using UnityEngine;

public class Punch : MonoBehaviour {

	public BikeController bike;

	public AudioClip punchSound,brakeSound;

	private AudioSource audioSource;

	void Awake()
	{
		audioSource=GetComponent<AudioSource>();
	}

	void Start () {
		// The trigger starts off, and OnTriggerEnter only fires once the collider is enabled.
		transform.GetComponent<Collider>().enabled=false;
	}
	

	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag=="Respawn")
		{	
            // FindChild returns null for a missing child, which tests false. The branches are
            // tried in order, and a Respawn object with none of these children is ignored and not
            // counted.
            if (col.transform.FindChild("car_body"))
            {
				BikeController.carHitcounter++;
                col.transform.FindChild("car_body").GetComponent<Animation>().Play("CarHit1L");
				// Velocity is replaced, not scaled, so any sideways or vertical speed is dropped
				// while slowed.
				bike.transform.GetComponent<Rigidbody>().velocity=new Vector3(0f,0f,4f);
				// With carSpeed 0, the car's lerp target equals its own z, so the car stands
				// still.
				col.transform.GetComponent<Ttranslate>().carSpeed=0f;
                Invoke("BikeSpeedNormal",0.5f);
                // Disabling the car's collider stops later trigger entries from counting the same
                // car twice.
                col.gameObject.GetComponent<Collider>().enabled=false;
				col.GetComponent<AudioSource>().clip=brakeSound;
				// PlayOneShot plays the clip passed to it, so the clip assignment above does not
				// change this sound.
				col.GetComponent<AudioSource>().PlayOneShot(brakeSound,1f);
				audioSource.clip=punchSound;
				audioSource.PlayOneShot(punchSound,1f);
            }
			else if(col.transform.FindChild("car_02_body"))
            {
				col.GetComponent<AudioSource>().clip=brakeSound;
				col.GetComponent<AudioSource>().PlayOneShot(brakeSound,1f);
				BikeController.carHitcounter++;
				col.transform.FindChild("car_02_body").GetComponent<Animation>().Play("CarHit2L");
				bike.transform.GetComponent<Rigidbody>().velocity=new Vector3(0f,0f,4f);
				Invoke("BikeSpeedNormal",0.5f);
				col.transform.GetComponent<Ttranslate>().carSpeed=0f;
                col.gameObject.GetComponent<Collider>().enabled=false;
				audioSource.clip=punchSound;
				audioSource.PlayOneShot(punchSound,1f);
            }
            else if (col.transform.FindChild("car_body3"))
            {
				col.GetComponent<AudioSource>().clip=brakeSound;
				col.GetComponent<AudioSource>().PlayOneShot(brakeSound,1f);
				BikeController.carHitcounter++;
				col.transform.FindChild("car_body3").GetComponent<Animation>().Play("CarHit3L");
				bike.transform.GetComponent<Rigidbody>().velocity=new Vector3(0f,0f,4f);
				Invoke("BikeSpeedNormal",0.5f);
				col.transform.GetComponent<Ttranslate>().carSpeed=0f;
                col.gameObject.GetComponent<Collider>().enabled=false;
				audioSource.clip=punchSound;
				audioSource.PlayOneShot(punchSound,1f);
            }
			else if (col.transform.FindChild("car_body4"))
            {
				col.GetComponent<AudioSource>().clip=brakeSound;
				col.GetComponent<AudioSource>().PlayOneShot(brakeSound,1f);
				BikeController.carHitcounter++;
				col.transform.FindChild("car_body4").GetComponent<Animation>().Play("CarHit4L");
				bike.transform.GetComponent<Rigidbody>().velocity=new Vector3(0f,0f,4f);
				Invoke("BikeSpeedNormal",0.5f);
				col.transform.GetComponent<Ttranslate>().carSpeed=0f;
                col.gameObject.GetComponent<Collider>().enabled=false;
				audioSource.clip=punchSound;
				audioSource.PlayOneShot(punchSound,1f);
            }
			else if (col.transform.FindChild("car_05_body"))
            {
				col.GetComponent<AudioSource>().clip=brakeSound;
				col.GetComponent<AudioSource>().PlayOneShot(brakeSound,1f);
				BikeController.carHitcounter++;
				col.transform.FindChild("car_05_body").GetComponent<Animation>().Play("CarHit5L");
				bike.transform.GetComponent<Rigidbody>().velocity=new Vector3(0f,0f,4f);
				Invoke("BikeSpeedNormal",0.5f);
				col.transform.GetComponent<Ttranslate>().carSpeed=0f;
                col.gameObject.GetComponent<Collider>().enabled=false;
				audioSource.clip=punchSound;
				audioSource.PlayOneShot(punchSound,1f);
            }
			else if (col.transform.FindChild("Car_Body_1"))
            {
				col.GetComponent<AudioSource>().clip=brakeSound;
				col.GetComponent<AudioSource>().PlayOneShot(brakeSound,1f);
				BikeController.carHitcounter++;
				col.transform.FindChild("Car_Body_1").GetComponent<Animation>().Play("MCar1L");
				bike.transform.GetComponent<Rigidbody>().velocity=new Vector3(0f,0f,4f);
				Invoke("BikeSpeedNormal",0.5f);
				// The Car_Body_ models are driven by ModelCars rather than Ttranslate, so their
				// speed is stopped there.
				col.transform.GetComponent<ModelCars>().carSpeed=0f;
                col.gameObject.GetComponent<Collider>().enabled=false;
				audioSource.clip=punchSound;
				audioSource.PlayOneShot(punchSound,1f);
            }
			else if (col.transform.FindChild("Car_Body_2"))
            {
				col.GetComponent<AudioSource>().clip=brakeSound;
				col.GetComponent<AudioSource>().PlayOneShot(brakeSound,1f);
				BikeController.carHitcounter++;
				col.transform.FindChild("Car_Body_2").GetComponent<Animation>().Play("MCar2L");
				bike.transform.GetComponent<Rigidbody>().velocity=new Vector3(0f,0f,4f);
				Invoke("BikeSpeedNormal",0.5f);
				col.transform.GetComponent<ModelCars>().carSpeed=0f;
                col.gameObject.GetComponent<Collider>().enabled=false;
				audioSource.clip=punchSound;
				audioSource.PlayOneShot(punchSound,1f);
            }
			else if (col.transform.FindChild("Car_Body_3"))
            {
				col.GetComponent<AudioSource>().clip=brakeSound;
				col.GetComponent<AudioSource>().PlayOneShot(brakeSound,1f);
				BikeController.carHitcounter++;
				col.transform.FindChild("Car_Body_3").GetComponent<Animation>().Play("MCar3L");
				bike.transform.GetComponent<Rigidbody>().velocity=new Vector3(0f,0f,4f);
				Invoke("BikeSpeedNormal",0.5f);
				col.transform.GetComponent<ModelCars>().carSpeed=0f;
                col.gameObject.GetComponent<Collider>().enabled=false;
				audioSource.clip=punchSound;
				audioSource.PlayOneShot(punchSound,1f);
            }
		}

		if (col.gameObject.tag=="otherBike")
		{
			BikeController.BikeHitCounter++;
			// The rival bike's collider stays enabled, so each new entry of the same bike counts
			// again.
			col.gameObject.GetComponent<OtherBikeC>().animPunch=true;
			bike.transform.GetComponent<Rigidbody>().velocity=new Vector3(0f,0f,4f);
			// Bike hits slow the bike for 1 s instead of 0.5 s.
			Invoke("BikeSpeedNormal",1f);
			audioSource.clip=punchSound;
			audioSource.PlayOneShot(punchSound,1f);
		}

		// Same handling as otherBike, through OtherHeavyBike's HeavyPunch flag.
		if (col.gameObject.tag=="otherHeavy")
		{
			BikeController.BikeHitCounter++;
			col.gameObject.GetComponent<OtherHeavyBike>().HeavyPunch=true;
			bike.transform.GetComponent<Rigidbody>().velocity=new Vector3(0f,0f,4f);
			Invoke("BikeSpeedNormal",1f);
			audioSource.clip=punchSound;
			audioSource.PlayOneShot(punchSound,1f);
		}

		// The mission check runs after this hit is counted, so the hit that reaches three sets it.
		if ((BikeController.carHitcounter>=3)&&(BikeController.BikeHitCounter>=3))
			bike.mission=true;
	}

	/// <summary>
	/// Each hit queues its own call, so an earlier call can end a later slowdown early. A bike hit
	/// at t = 0 restores speed at 1.0, so a car hit at t = 0.8 is slowed for only 0.2 s instead of
	/// 0.5 s.
	/// </summary>
	void BikeSpeedNormal(){
		bike.transform.GetComponent<Rigidbody>().velocity=new Vector3(0f,0f,8f);
	}

}
