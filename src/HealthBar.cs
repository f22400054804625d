/*
 * Tracks health as the fill of the Image on this object and runs the bike's death when it empties.
 * healthDown removes 0.25 per hit and HealthUp restores 0.3. An empty bar either opens a timed
 * revive window paid in diamonds, or sets death; Update then locks the wheels and schedules End,
 * which plays the death and shows the mission-failed panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour {

	public Image image;
	public Image DiamondLife;
	public Camera1 cam;
	public bool death;
	public bool DiamondTime;
	public bool last_hit;
	public BikeController bike;
	private bool check;
	public AudioClip deathaudio;

	void Start () {
		
	}

	public void healthDown(){

		if (!death) {
			image = GetComponent<Image>();

			image.fillAmount -= 0.25f;
			
			if(image.fillAmount < 0.01f){
				
				// Flags the hit that empties the bar (a power-up can leave less than 0.25 that
				// does not), so the bike leaves the death to this bar.
				last_hit = true;

				// With at least one diamond the death plays but stays revivable: LifeButton shows,
				// the wheels lock and the DiamondTimeScale bar refills to 1.
				if(BikeController.DiamontCounter>=1){

					bike.audioSource.clip = deathaudio;
					bike.audioSource.PlayOneShot (deathaudio, 1F);
					bike.anim ["death"].layer = 2;
					bike.GetComponent<Animation> ().Play ("death");
					bike.SkipAnim.SetActive (false);
					bike.LifeButton.SetActive(true);
					
					DiamondTime = true;
					bike.wheelF.brakeTorque = Mathf.Infinity; 
					bike.wheelR.brakeTorque = Mathf.Infinity;

					bike.DiamondToConText.text = BikeController.DiamontCounter.ToString();
					
					Invoke ("LifeButtonOff",5f);
					
					GameObject.FindWithTag("DiamondTimeScale").GetComponent<Image>().fillAmount = 1f;
					
					
				} else {
					
					bike.LifeButton.SetActive(false);
					
					death = true;
					check = true;
					
					bike.GetComponent<Animation>().Stop("slow_run");
					BikeController.otherAnim = true;
			
				}
			}
		}
	}

	// Update is called once per frame
	void Update () {
	
		if (death){

			bike.GetComponent<Animation>().Stop("slow_run");
			bike.wheelF.brakeTorque = Mathf.Infinity; 
			bike.wheelR.brakeTorque = Mathf.Infinity; 
			
			cam.Cam1.SetActive(false);
			
			
		
				// check keeps End from being queued more than once.
				if (check) {

							Invoke ("End", 0.01f);
							check = false;

							
					}
		}

		if(DiamondTime){

			// Draining 0.2 per second takes the refilled bar from 1 to 0 in the same 5 seconds
			// before LifeButtonOff runs.
			GameObject.FindWithTag("DiamondTimeScale").GetComponent<Image>().fillAmount -= 0.2f * Time.deltaTime;
		}
	}

	/// <summary>
	/// Adds 0.3 capped at 1, so from 0.25 a pickup gives 0.55, and three hits then read 0.30, 0.05
	/// and below zero.
	/// </summary>
	public void HealthUp () {
	
		
		image = GetComponent<Image>();
		
		image.fillAmount += 0.3f;
		
		if(image.fillAmount >= 1f){
			
			image.fillAmount = 1f;
			
		}
	}

	void End(){

		bike.audioSource.clip = deathaudio;
		bike.audioSource.PlayOneShot (deathaudio, 1F);
		bike.anim ["death"].layer = 3;
		bike.GetComponent<Animation> ().Play ("death");
		check = false;
		Invoke ("MissionFailedTrue", 2f);
	}

	/// <summary>
	/// Sets death but not check, so Update brakes without queuing End; Off shows the mission-failed
	/// panel half a second later instead.
	/// </summary>
	void LifeButtonOff(){
		death = true;
		DiamondTime = false;
		Invoke ("Off", 0.5f);
	}

	void Off(){
		bike.missionFailed.SetActive (true);
		bike.LifeButton.SetActive(false);
	}
	void MissionFailedTrue(){
		bike.missionFailed.SetActive (true);	
	}
}
