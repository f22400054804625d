/*
 * Moves the bike sideways from horizontal touch swipes and starts a stunt when the accelerometer's
 * y reading drops quickly. Update reads touches only while the bike is alive and not stopped. Each
 * qualifying Moved event shifts x by a small step, plays a lean animation and queues a return to
 * slow_run. A separate Invoke loop, started one second after Start, compares pairs of acceleration
 * samples. Both paths set the static BikeController.otherAnim flag.
 */
using UnityEngine;

//control through touch

public class Swipe : MonoBehaviour {
	
	public BikeController bike;
	private Vector2 fingerStartPos = Vector2.zero;

	public static bool isSwipe;
	[SerializeField] private float minSwipeDist = 10f;
	public HealthBar healthBar;

	public float Speed;

	public static bool swipeLeft,swipeRight;

	private Vector3 dir,temp2,temp1;

	public Vector3 smooth;

	public Vector2 direction;

	public static bool start;

	public Touch touch1;
	public Animation anim;
	private float point1,point2;


	void Start () {

		dir=Vector3.zero;

		Invoke("StartPoint",1f);
	
	}

	void Update () {

		if (!(healthBar.death)&&(!(bike.stopMovement))){
			

			// dir starts at zero, so the first qualifying frame only sets it to forward in the
			// else branch, and touches are read from the next frame on.
			if (Input.touchCount>0&&(dir==Vector3.forward)) {
				foreach (Touch touch in Input.touches) {
					
					switch(touch.phase)
					{
					case TouchPhase.Began:
						
						start=true;
						isSwipe = true;
						// fingerStartPos is shared by all fingers, so the last Began resets the
						// origin for every touch.
						fingerStartPos = touch.position;
						break;	
						
					case TouchPhase.Moved:
						
						touch1=touch;

						Vector2 dir = touch.position-fingerStartPos;
						float dist = dir.magnitude;


						if (isSwipe && dist > minSwipeDist)
						{
							
							direction = touch.position-fingerStartPos;
							Vector2 swipeType = Vector2.zero;
							
							// Mostly vertical swipes keep swipeType at zero and move neither way.
							if (Mathf.Abs (direction.x) > Mathf.Abs (direction.y))
							{
								swipeType = Vector2.right * Mathf.Sign (direction.x);
							}
							
							if (swipeType.x > 0.0f)
							{
								// The bound is checked before stepping, so x can pass 1.12 by one
								// step; 1.1 becomes about 1.195.
								if(transform.position.x<1.12f){
									BikeController.otherAnim=true;
									temp2=transform.position;
									// The step is x/(10.5x+0.0001), about 1/10.5 whatever the
									// finger position: touch x = 500 gives 500/5250.0001 ≈ 0.095
									// units per Moved event. The 0.0001 keeps the divisor nonzero
									// at x = 0, where the step is 0.
									smooth.x=touch1.position.x*10.5f+0.0001f;
									temp2.x+=touch1.position.x/smooth.x;
									transform.position=temp2;
									anim["right_to_stright"].speed=2;
									GetComponent<Animation>().Play("right_to_stright");
								}
							}
							else if (swipeType.x < 0.0f)
							{
								if(transform.position.x>-1.12f){
									BikeController.otherAnim=true;
									smooth.x=touch1.position.x*10.5f+0.0001f;
									temp1=transform.position;
									temp1.x-=touch1.position.x/smooth.x;
									transform.position=temp1;
									anim["left_to_straight"].speed=2;
									GetComponent<Animation>().Play("left_to_straight");

								}
							}
	
							// Runs even when the swipe was mostly vertical, and puts the animation
							// back to slow_run on about the next frame.
							Invoke("StopOtherAnimations",0.001f);
						}
						
						break;
					case TouchPhase.Ended:
						isSwipe = false;
						break;
					case TouchPhase.Canceled:
						break;
					}
				}
			}
			else{
					dir=Vector3.forward;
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
		// A drop of more than 0.08 across 0.1 s, such as 0.30 then 0.20, starts the stunt;
		// StopStunt clears otherAnim two seconds later.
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
