/*
 * Steers the bike sideways from the accelerometer's x reading and, like the swipe controls, starts
 * a stunt from quick drops in its y reading, sampled by an Invoke loop.
 */
using UnityEngine;

public class Tilt : MonoBehaviour {

	public BikeController bike;

	public HealthBar healthBar;

	private Vector3 dir = Vector3.zero,temp1,temp2,smooth;

	public Animation anim;

	private float point1,point2;

	void Start () {
		Invoke("StartPoint",1f);
	}
	
	void Update () {

		if (!(healthBar.death)&&(!(bike.stopMovement)))
		{
			dir.x=Input.acceleration.x;
			
			// Only x is ever set, so this is |acceleration.x| > 0.1.
			if (dir.magnitude>0.1f){
				if(dir.x>0){
					if(transform.position.x<1.12f){
						BikeController.otherAnim=true;
						temp2=transform.position;
						// The step is x/(20.5x+0.0001), about 0.049 units per frame for either
						// sign: x = -0.5 gives -0.5/-10.2499 ≈ 0.049, which is subtracted below to
						// move left. Because the step is per frame, lateral speed rises with frame
						// rate.
						smooth.x=dir.x*20.5f+0.0001f;
						temp2.x+=dir.x/smooth.x;
						transform.position=temp2;
						anim["right_to_stright"].speed=2;
						GetComponent<Animation>().Play("right_to_stright");
					}
				}else{
					if(transform.position.x>-1.12f){
						BikeController.otherAnim=true;
						smooth.x=dir.x*20.5f+0.0001f;
						temp1=transform.position;
						temp1.x-=dir.x/smooth.x;
						transform.position=temp1;
						anim["left_to_straight"].speed=2;
						GetComponent<Animation>().Play("left_to_straight");
						
					}
				}
				
				// Queued on every tilted frame, so slow_run is replayed right after each lean.
				Invoke("StopOtherAnimations",0.001f);
			}
		}
	
	}

	public void StopOtherAnimations()
	{
		GetComponent<Animation>().Play("slow_run");
	}

	void StartPoint()
	{
		point1=Input.acceleration.y;
		Invoke("EndPoint",0.1f);
	}
	
	void EndPoint()
	{
		point2=Input.acceleration.y;
		Invoke("StartPoint",0.1f);
		float delta=point1-point2;
		if (!(GetComponent<Animation>().IsPlaying("kick"))&&!GetComponent<Animation>().IsPlaying("punch")&&!GetComponent<Animation>().IsPlaying("back_to_bike")&&!GetComponent<Animation>().IsPlaying("death")&&!(healthBar.death))
		{	
			if(delta>0.08f)
			{
				BikeController.otherAnim=true;
				anim["stunt 2"].speed=2;
				GetComponent<Animation>().Play("stunt 2");
				Invoke("StopStunt",2f);
			}
			
		}
	}
	
	void StopStunt()
	{
		BikeController.otherAnim=false;
	}
}
