/*
 * Drives a traffic car forward along z with its engine sound. When a raycast from cube sees a Ramp
 * ahead, it steers the car to another lane with flashing turn indicators. FixedUpdate picks the
 * lane change and sets one of three check flags, and Update lerps x while a flag is set. Delayed
 * CheckNFalse calls then clear the flag, take one more lerp step and blink the opposite indicator.
 * While the bike's invisibleRush is active, the car's collider is off for four seconds.
 */
using UnityEngine;

public class Ttranslate : MonoBehaviour {

	public BikeController BikeController;
	private GameObject bike;
	public float alpha,carSpeed=0.1f;
	
	private Vector3 temp1,temp2,temp3;
	
	public Transform cube;
	
	public GameObject L_Indicator;
	public GameObject R_Indicator;

	private bool check1=false,check2=false,check3=false;
	private bool RightInd,LeftInd;
	public AudioSource audioSource;
	public AudioClip CarPlay;

	// Use this for initialization
	void Start () {
		LeftInd=true;
		RightInd=true;
		bike=GameObject.FindWithTag("BikeBody");
		L_Indicator.SetActive(false);
		R_Indicator.SetActive(false);
		audioSource=GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {

		// Lerp by 18*deltaTime toward z+2*carSpeed; at 60 fps that is about 0.3*0.2 = 0.06 units
		// per frame at the default speed of 0.1.
		transform.position=new Vector3(transform.position.x,transform.position.y,Mathf.Lerp(transform.position.z,transform.position.z+carSpeed*2,Time.deltaTime*18f));

		audioSource.volume=0.5f;

		audioSource.clip=CarPlay;
		// Started once, the clip plays through.
		if(!audioSource.isPlaying)
			audioSource.Play();

		if (BikeController.invisibleRush)
		{
			// This runs every frame while the condition holds, so many InActiveInvisibleRush calls
			// are queued. The first one, four seconds on, clears invisibleRush and re-enables the
			// collider.
			if (bike.GetComponent<Renderer>().material.GetFloat("_Cutoff")!=0)
			{
				BikeController.booster=true;
				GetComponent<Collider>().enabled=false;
				Invoke("InActiveInvisibleRush",4f);
			}
		}

		// Each flagged frame moves x by a fraction deltaTime*2 of the gap, about 3% at 60 fps, and
		// queues another clear three seconds out.
		if (check1)
		{
			transform.position=new Vector3(Mathf.Lerp(transform.position.x,1.12f,Time.deltaTime*2),transform.position.y,transform.position.z);
			Invoke("Check1False",3f);
		}

		if (check2)
		{
			transform.position=new Vector3(Mathf.Lerp(transform.position.x,0.02f,Time.deltaTime*2),transform.position.y,transform.position.z);
			Invoke("Check2False",3f);
		}

		if (check3)
		{
			transform.position=new Vector3(Mathf.Lerp(transform.position.x,0.02f,Time.deltaTime*2),transform.position.y,transform.position.z);
			Invoke("Check3False",3f);
		}

	}

	void FixedUpdate(){

		RaycastHit hit;

		if(Physics.Raycast(cube.position,Vector3.forward,out hit,10)){
			if(hit.collider!=null){
				if(hit.collider.tag=="Ramp"){
					// Middle cars (-0.45 < x < 0.7) head to 1.12, and right-side and left-side
					// cars both head to 0.02. An x of exactly 0.7 or -0.45 matches no branch.
					if(transform.position.x<0.7f&&transform.position.x>-0.45f){
						check1=true;
						RightIndicatorOn();
						Invoke("StopIndicators",2f);
					}
					else if(transform.position.x>0.7f){
						check2=true;
						LeftIndicatorOn();
						Invoke("StopIndicators",2f);
					}
					else if(transform.position.x<-0.45f){

						check3=true;
						RightIndicatorOn();
						Invoke("StopIndicators",2f);
					}
							
				}
			}	

		}

	}

	void Check1False(){
		check1=false;
		transform.position=new Vector3(Mathf.Lerp(transform.position.x,0.02f,Time.deltaTime*2),transform.position.y,transform.position.z);
		// LeftInd and RightInd let each return signal start only once until StopIndicators resets
		// them.
		if (LeftInd)
		{	
			LeftIndicatorOn();
			Invoke("StopIndicators",2f);
			LeftInd=false;
		}
	}
	void Check2False(){
		check2=false;
		transform.position=new Vector3(Mathf.Lerp(transform.position.x,1.12f,Time.deltaTime*2),transform.position.y,transform.position.z);
		if (RightInd)
		{
			RightIndicatorOn();
			Invoke("StopIndicators",2f);
			RightInd=false;
		}
	}

	void Check3False(){
		check3=false;
		transform.position=new Vector3(Mathf.Lerp(transform.position.x,-1.12f,Time.deltaTime*2),transform.position.y,transform.position.z);
		if (LeftInd)
		{
			LeftIndicatorOn();
			Invoke("StopIndicators",2f);
			LeftInd=false;
		}
	}
	
	void InActiveInvisibleRush(){
		BikeController.invisibleRush=false;
		GetComponent<Collider>().enabled=true;
	}
	
	void LeftIndicatorOn()
	{
		R_Indicator.SetActive(false);
		L_Indicator.SetActive(true);
		// The light is on for 0.3 s, then off for 0.3 s via LeftIndicatorOff, so it flashes with a
		// 0.6 s period until cancelled.
		Invoke("LeftIndicatorOff",0.3f);
		CancelInvoke("RightIndicatorOff");
		CancelInvoke("RightIndicatorOn");
	}

	void LeftIndicatorOff()
	{
		L_Indicator.SetActive(false);
		Invoke("LeftIndicatorOn",0.3f);
	}

	void RightIndicatorOn()
	{
		CancelInvoke("LeftIndicatorOff");
		CancelInvoke("LeftIndicatorOn");
		L_Indicator.SetActive(false);
		R_Indicator.SetActive(true);
		Invoke("RightIndicatorOff",0.3f);
	}
	
	void RightIndicatorOff()
	{
		R_Indicator.SetActive(false);
		Invoke("RightIndicatorOn",0.3f);
		Invoke("StopIndicators",2f);
	}

	/// <summary>
	/// Cancels all four blink callbacks and hides both lights; the two-second calls queued with
	/// each signal end the flashing here.
	/// </summary>
	void StopIndicators(){
		CancelInvoke("RightIndicatorOff");
		CancelInvoke("RightIndicatorOn");
		CancelInvoke("LeftIndicatorOff");
		CancelInvoke("LeftIndicatorOn");
		L_Indicator.SetActive(false);
		R_Indicator.SetActive(false);
		RightInd=true;
		LeftInd=true;
	}
}
