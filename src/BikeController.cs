using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the player's bike: wheel torque, lane moves, pickups, crashes, ramp stunts, per-level
/// missions with stars, and pause, replay and revive buttons. Mission counters are static, so Start
/// resets them each time a level loads.
/// </summary>
public class BikeController : MonoBehaviour 
{
	//alpha
	public float alpha;
	//Time
	float time;
	//check
	public static bool check = false;
	//MAX Speed
	float maxSpeed = 12;
	//speed
	public float speed = 0.5f;
	//Character controller
	public CharacterController controller;
	//vector factors
	protected Vector3 temp1, temp2, temp3, temp4, temp5;
	//Coins
	public static int coinCounterInt;
	//PowerCounter
	public  static int DiamontCounter, MagnetCounter, PowerCounter, carHitcounter, BikeHitCounter, StuntCounter, BosterCounter, IRushCounter;
	//health
	public HealthBar healthBar;
	public Image image;
	public Coins coin;
	public Swipe swipe;
	public CarHit Carhit; 
	public Punch Punch; 
	public CamShaker camShaker;
	public Camera1 cam;
	public Ttranslate Ttranslate;
	public CamPos campos;
	//Text Variables
	public Text text1, textDaimond, TimeCheck, MagnetColText, bostertext, missionEnd, stuntText,IRushText, PuText, DiamondToConText;
	public GameObject mainCam;
	int stuntNo;
	public AudioClip magnetS, puS, DiamondS, StuntS, BoostS, IrushS, CarHitS, BikeHitS, coinS, msnPass, msnFail, buttonClick;
	//mission
	public bool mission;
	//invisibleRush
	public static bool invisibleRush = false;
	//StopMovement
	public bool stopMovement, magnetIsActive, RampCam;
	//currentPos, wantedPos
	Vector3 currentPos, wantedPos;
	//Animations
	public Animation anim;
	public static bool otherAnim;
	public string[] Stunt = {"stunt 3","stunt 4","stunt 5"};
	public GameObject SkipAnim, lowCoins, LifeButton, MissionComplete, missionFailed, MagnetColbut, stuntBut, bosterBut, IRushBut, PuBut;
	public GameObject Star1, Star2, Star3, timer, PausedBut, objectiveBut;
	//Booster
	public static bool booster;
	//Audio source
	public AudioSource audioSource;
	public GameObject kickBut, punchBut;
	//Skip animation bool
	bool AlphaValueCheck, checkAlpha;
	//wheel
	public WheelCollider wheelR, wheelF;
	public Vector3 com;
	//rigidBody
	public Rigidbody rb;
	//time remaining
	public static int timeRemaining = 90;
	//move direction
	public static Vector3 moveDirection = Vector3.zero;
	//starsInt
	public static int starInt = 0;
	//Gravity
	public float gravity = 10;
	//Thrust
	public float thrust = 0.2f;
	//discriptionButton
	public bool check1 = false;
	//SwipeBool
	public static bool SwipeCon = false;
	public static bool TiltCon = false;
	public Material[] BikerMat, BikeMat;

	void Awake()
	{

		// The game stays frozen from load until OnClickSkip sets the time scale back to 1 after
		// the objective screen is dismissed.
		Time.timeScale = 0;
		objectiveBut.SetActive(true);
		// This runs in Awake so the chosen skin is on the bike before the first frame is drawn.
		ChangeMaterial ();
		stopMovement = true;
		// The saved coin and diamond totals are loaded here and rewritten on every pickup or
		// spend, so the counters always show lifetime totals, not per-level ones.
		Coins.coinCounter = PlayerPrefs.GetInt ("Coin Score");
		DiamontCounter = PlayerPrefs.GetInt ("Diamond Score");
	}
	//change material accroding to the PlayerPrefs in the whole Scene
	//Stop the bike movement in the start of the scene till objective button clicked



	void Start () 
	{
		// Swipe wins if both flags are set. If neither is set, both input components keep their
		// scene defaults.
		if (SwipeCon == true)
		{
			GetComponent<Swipe> ().enabled = true;
			GetComponent<Tilt> ().enabled = false;
		} 
		else if (TiltCon == true)
		{
			GetComponent<Tilt> ().enabled = true;
			GetComponent<Swipe> ().enabled = false;
		}
		// Statics keep their values across scene loads, so kick, punch, stunt and mission states
		// must be cleared here.
		otherAnim = false;
		//timeRemaining Counter
		timeRemaining = 90;
		//counter is 0 cause these counter in every level show the mission achieved percent
		MagnetCounter = 0;
		PowerCounter = 0;
		carHitcounter = 0;
		BikeHitCounter = 0;
		StuntCounter = 0;
		BosterCounter = 0;
		IRushCounter = 0;
		//stars should be inactive in start
		Star1.SetActive (false);
		Star2.SetActive (false);
		Star3.SetActive (false);
		//Powerbutton is active in this level
		if (Application.loadedLevelName == "Level 6") {
			PuBut.SetActive (true);
		}
		//Invisble rush button is active in these level.
		if (Application.loadedLevelName == "Level 6" || Application.loadedLevelName == "Level 5") {
			IRushBut.SetActive (true);
		}
		//Stunt button is active in these level
		if (Application.loadedLevelName == "Level 6" || Application.loadedLevelName == "Level 5" || Application.loadedLevelName == "Level 3") {
			stuntBut.SetActive (true);
		}
		//booster button is active in these level
		if (Application.loadedLevelName == "Level 4") {
			bosterBut.SetActive (true);
		}
		//Magnet button is active in these level
		if (Application.loadedLevelName == "Level 2") {
			MagnetColbut.SetActive (true);
		}
		//false the missioncomplete bar in start
		MissionComplete.SetActive (false);
		//for Skipanimation  and lowcoins and life button. false in start
		LifeButton.SetActive (false);
		SkipAnim.SetActive (false);
		lowCoins.SetActive (false);
		//Bike position
		temp1 = transform.position;
		// Every run starts in the same lane. This x sits inside the lane limits used in RunBike.
		temp1.x = 0.02f;
		transform.position = temp1;
		//timer button in these level is not active for showing timer button is use in mission for speed variation
		if(Application.loadedLevelName == "Level Endless")
		{
			timer.SetActive (false);
		}
		//Timer start from here
		if(Application.loadedLevelName != "Level Endless")
		{
			// Timer runs once per second of scaled time, so 90 calls bring timeRemaining to 0. It
			// stays still while the time scale is 0 and runs faster while a booster sets it to
			// 1.5.
			InvokeRepeating("Timer",1,1);
		}
		//stop breaking
		wheelR.brakeTorque = 0.0f;
		wheelF.brakeTorque = 0.0f;
	}

	void Update () 
	{
		//Bike position
		if(transform.position.y < 3.228)
		{
			temp1 = transform.position;
			temp1.y = 3.228f;
			transform.position = temp1;
		}
		//Check on escape to pause the game
		if(LifeButton.activeInHierarchy == false && objectiveBut.activeInHierarchy == false &&
			MissionComplete.activeInHierarchy == false && missionFailed.activeInHierarchy == false &&
			lowCoins.activeInHierarchy == false)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				GetComponent<Swipe>().enabled = false;
				GetComponent<Tilt>().enabled = false;
				audioSource.clip = buttonClick;
				audioSource.PlayOneShot (buttonClick, 1.0f);

				Time.timeScale = 0;
				PausedBut.SetActive (true);
			}
		}
		//Check collision for run the bike motion
		// RunBike waits while the time scale is 0: objective screen, pause and end panels.
		if(!GetComponent<Animation> ().IsPlaying ("unstable") && healthBar.death==false && Time.timeScale != 0)
		{
			RunBike();
		}
		//Counter is assign here from the script
		//Level 2 is the magnet level
		if(Application.loadedLevelName == "Level 2") 
		{
			MagnetColText.text = MagnetCounter.ToString ();
		}
		//Level 6 is PU level. in this we need 3 PU to get star
		if(Application.loadedLevelName == "Level 6") 
		{
			PuText.text = PowerCounter.ToString ();
		}
		//Level 4 and 6 show the booster counter
		if(Application.loadedLevelName == "Level 4"|| Application.loadedLevelName == "Level 6") 
		{
			bostertext.text = BosterCounter.ToString ();
		}
		//level 3,5,6 are stunt level.
		if(Application.loadedLevelName == "Level 3" || Application.loadedLevelName == "Level 5" || Application.loadedLevelName == "Level 6")
		{
			stuntText.text = StuntCounter.ToString ();
		}
		//Level 5 and 6 show the invisible rush counter
		if(Application.loadedLevelName == "Level 5" || Application.loadedLevelName == "Level 6")
		{
			IRushText.text = IRushCounter.ToString ();
		}
		//Time
		TimeCheck.text = timeRemaining.ToString ();
		//Diamond
		textDaimond.text = DiamontCounter.ToString ();
		//Coins collected in the level will be shown here.
		text1.text = Coins.coinCounter.ToString ();
		//Check for the alpha to make invisble the bike and biker when in ramp coins and when he hit do anything else.
		if (checkAlpha) {
			// Each frame while invisible rush is active steps the cutoff, so the bike flickers.
			// Otherwise the cutoff is pinned at 0, which draws the bike fully.
			ChangeAlpha ();
		} 
		else if (checkAlpha == false) {
			alpha = 0;
			this.transform.FindChild ("biker-v3").GetComponent<Renderer> ().material.SetFloat ("_Cutoff", alpha);
			this.transform.FindChild ("bike_crb").GetComponent<Renderer> ().material.SetFloat ("_Cutoff", alpha);
		}
		//Checking for the Powerup, Stunt, booster and magnet.
		//if it is 15 meter away from bike then it will destroy
		if (GameObject.FindWithTag ("PowerUp") != null) {
			if (GameObject.FindWithTag ("PowerUp").transform.position.z - transform.position.z < -15) {

				Destroy (GameObject.FindWithTag ("PowerUp"));
			}
		}

		if (GameObject.FindWithTag ("Stunt") != null) {
			if (GameObject.FindWithTag ("Stunt").transform.position.z - transform.position.z < -15) {

				Destroy (GameObject.FindWithTag ("Stunt"));
			}
		}

		if (GameObject.FindWithTag ("Booster") != null) {
			if (GameObject.FindWithTag ("Booster").transform.position.z - transform.position.z < -15) {

				Destroy (GameObject.FindWithTag ("Booster"));
			}
		}

		if (GameObject.FindWithTag ("Magnet") != null) {
			if (GameObject.FindWithTag ("Magnet").transform.position.z - transform.position.z < -15) {

				Destroy (GameObject.FindWithTag ("Magnet"));
			}
		}


		//For the mission check
		if(Application.loadedLevelName == "Level 1")
		{
			// Level 1 only needs the mission flag. Later levels also need their counters to reach
			// 3.
			if(mission == true)//all required powerup or anythin is required.
			{
				//Stop all the movement i.e. tilt movement, swipe movement
				GetComponent<Swipe>().enabled = false;
				GetComponent<Tilt>().enabled = false;
				//Stop bike movemnt
				wheelF.brakeTorque = Mathf.Infinity;
				wheelR.brakeTorque = Mathf.Infinity;
				//Mission complete sound
				audioSource.volume = 0.8f;
				audioSource.clip = msnPass;
				audioSource.Play ();
				//stop all  the animation by for waving animation
				otherAnim = true;
				//Waving by hand of the bike animation.
				GetComponent<Animation>().Play("waving_hand");
				//cancle the timeRemaining
				CancelInvoke("Timer");
				//Mission complete button 
				MissionComplete.SetActive (true);
				//stop bike
				Invoke ("StopBike",2);
				//false the mission after complete
				mission = false;
				//stop movement of te bike 
				stopMovement = true;
				//stop the audio source after 2 sec.
				Invoke("StopBikeSound", 2);

				//According to the time remaining the bike will get star
				//star means more coins and mission.
				if(timeRemaining >= 45)
				{
					Coins.coinCounter += 30;
					DiamontCounter += 1;
					Star3.SetActive (true);
					// The saved star value runs opposite to the star count: 1 is stored for three
					// stars and 3 for one star.
					starInt = 1;
				}
				else if(timeRemaining >= 35)
				{
					Coins.coinCounter += 20;
					DiamontCounter += 1;
					Star2.SetActive (true);
					starInt = 2;
				}
				else
				{
					Coins.coinCounter += 10;
					DiamontCounter += 1;
					Star1.SetActive (true);
					starInt = 3;
				}
				//save the stars.
				PlayerPrefs.SetInt ("level1Stars", starInt);
				PlayerPrefs.SetInt ("Coin Score", Coins.coinCounter);
				PlayerPrefs.SetInt ("Diamond Score", DiamontCounter);
				PlayerPrefs.Save ();
			}


		}

		else if(Application.loadedLevelName == "Level 2")
		{
			// Level 2 requires three magnets. With 30 seconds left, 30 ≥ 25 gives three stars and
			// 30 coins. With 12 seconds left, the result is one star and 10 coins.
			if(mission == true && MagnetCounter >= 3)//every levle has different difficult level missions.
			{
				GetComponent<Swipe>().enabled = false;
				GetComponent<Tilt>().enabled = false;
				audioSource.volume = 0.8f;
				audioSource.clip = msnPass;
				audioSource.Play ();
				wheelF.brakeTorque = Mathf.Infinity;
				wheelR.brakeTorque = Mathf.Infinity;
				otherAnim = true;
				GetComponent<Animation>().Play("waving_hand");
				CancelInvoke("Timer");
				MissionComplete.SetActive (true);
				Invoke ("StopBike",2);
				mission = false;
				stopMovement = true;
				Invoke("StopBikeSound", 2);
				if(timeRemaining >= 25)
				{
					Coins.coinCounter += 30;
					DiamontCounter += 1;
					Star3.SetActive (true);
					starInt = 1;
				}
				else if(timeRemaining >= 15)
				{
					Coins.coinCounter += 20;
					DiamontCounter += 1;
					Star2.SetActive (true);
					starInt = 2;
				}
				else
				{
					Coins.coinCounter += 10;
					DiamontCounter += 1;
					Star1.SetActive (true);
					starInt = 3;
				}
				//stars...
				PlayerPrefs.SetInt ("level2Stars", starInt);
				PlayerPrefs.SetInt ("Coin Score", Coins.coinCounter);
				PlayerPrefs.SetInt ("Diamond Score", DiamontCounter);
				PlayerPrefs.Save ();
			}

		}
		else if(Application.loadedLevelName == "Level 3")
		{
			// Level 3 requires three stunts. The star cutoffs for Levels 3 to 6 are 20 and 10
			// seconds.
			if(mission == true && StuntCounter >= 3)//every levle has different difficult level missions.
			{
				GetComponent<Swipe>().enabled = false;
				GetComponent<Tilt>().enabled = false;
				audioSource.volume = 0.8f;
				audioSource.clip = msnPass;
				audioSource.Play ();
				wheelF.brakeTorque = Mathf.Infinity;
				wheelR.brakeTorque = Mathf.Infinity;
				otherAnim = true;
				GetComponent<Animation>().Play("waving_hand");
				CancelInvoke("Timer");
				MissionComplete.SetActive (true);
				Invoke ("StopBike",2);
				mission = false;
				stopMovement = true;
				Invoke("StopBikeSound", 2);
				if(timeRemaining >= 20)
				{
					Coins.coinCounter += 30;
					DiamontCounter += 1;
					Star3.SetActive (true);
					starInt = 1;
				}
				else if(timeRemaining >= 10)
				{
					Coins.coinCounter += 20;
					DiamontCounter += 1;
					Star2.SetActive (true);
					starInt = 2;
				}
				else
				{
					Coins.coinCounter += 10;
					DiamontCounter += 1;
					Star1.SetActive (true);
					starInt = 3;
				}
				//stars...
				PlayerPrefs.SetInt ("level3Stars", starInt);
				PlayerPrefs.SetInt ("Coin Score", Coins.coinCounter);
				PlayerPrefs.SetInt ("Diamond Score", DiamontCounter);
				PlayerPrefs.Save ();
			}

		}
		else if(Application.loadedLevelName == "Level 4")
		{
			if(mission == true && BosterCounter >= 3)//every levle has different difficult level missions.
			{
				GetComponent<Swipe>().enabled = false;
				GetComponent<Tilt>().enabled = false;
				audioSource.volume = 0.8f;
				audioSource.clip = msnPass;
				audioSource.Play ();
				wheelF.brakeTorque = Mathf.Infinity;
				wheelR.brakeTorque = Mathf.Infinity;
				otherAnim = true;
				//animation
				GetComponent<Animation>().Play("waving_hand");
				CancelInvoke("Timer");
				//mission complete bar
				MissionComplete.SetActive (true);
				//Bike is stop
				Invoke ("StopBike",2);
				mission = false;
				stopMovement = true;
				Invoke("StopBikeSound", 2);
				//Star and coin
				if(timeRemaining >= 20)
				{
					Coins.coinCounter += 30;
					DiamontCounter += 1;
					Star3.SetActive (true);
					starInt = 1;
				}
				else if(timeRemaining >= 10)
				{
					Coins.coinCounter += 20;
					DiamontCounter += 1;
					Star2.SetActive (true);
					starInt = 2;
				}
				else
				{
					Coins.coinCounter += 10;
					DiamontCounter += 1;
					Star1.SetActive (true);
					starInt = 3;
				}
				//stars...
				PlayerPrefs.SetInt ("level4Stars", starInt);
				PlayerPrefs.SetInt ("Coin Score", Coins.coinCounter);
				PlayerPrefs.SetInt ("Diamond Score", DiamontCounter);
				PlayerPrefs.Save ();
			}

		}
		else if(Application.loadedLevelName == "Level 5")
		{
			// Level 5 requires three stunts and three invisible rushes.
			if(mission == true && StuntCounter >= 3 && IRushCounter >= 3)//every levle has different difficult level missions.
			{
				GetComponent<Swipe>().enabled = false;
				GetComponent<Tilt>().enabled = false;
				audioSource.volume = 0.8f;
				audioSource.clip = msnPass;
				audioSource.Play ();
				wheelF.brakeTorque = Mathf.Infinity;
				wheelR.brakeTorque = Mathf.Infinity;
				otherAnim = true;
				GetComponent<Animation>().Play("waving_hand");
				CancelInvoke("Timer");
				MissionComplete.SetActive (true);
				Invoke ("StopBike",2);
				mission = false;
				stopMovement = true;
				Invoke("StopBikeSound", 2);
				if(timeRemaining >= 20)
				{
					Coins.coinCounter += 30;
					DiamontCounter += 1;
					Star3.SetActive (true);
					starInt = 1;
				}
				else if(timeRemaining >= 10)
				{
					Coins.coinCounter += 20;
					DiamontCounter += 1;
					Star2.SetActive (true);
					starInt = 2;
				}
				else
				{
					Coins.coinCounter += 10;
					DiamontCounter += 1;
					Star1.SetActive (true);
					starInt = 3;
				}
				//stars...
				PlayerPrefs.SetInt ("level5Stars", starInt);
				PlayerPrefs.SetInt ("Coin Score", Coins.coinCounter);
				PlayerPrefs.SetInt ("Diamond Score", DiamontCounter);
				PlayerPrefs.Save ();
			}

		}
		else if(Application.loadedLevelName == "Level 6")
		{
			// Level 6 requires all three counters to reach 3, including power-ups.
			if(mission == true && StuntCounter >= 3 && IRushCounter >= 3 && PowerCounter >= 3)//every levle has different difficult level missions.
			{
				GetComponent<Swipe>().enabled = false;
				GetComponent<Tilt>().enabled = false;
				audioSource.volume = 0.8f;
				audioSource.clip = msnPass;
				audioSource.Play ();
				wheelF.brakeTorque = Mathf.Infinity;
				wheelR.brakeTorque = Mathf.Infinity;
				otherAnim = true;
				GetComponent<Animation>().Play("waving_hand");
				CancelInvoke("Timer");
				MissionComplete.SetActive (true);
				Invoke ("StopBike",2);
				mission = false;
				stopMovement = true;
				Invoke("StopBikeSound", 2);
				if(timeRemaining >= 20)
				{
					Coins.coinCounter += 30;
					DiamontCounter += 1;
					Star3.SetActive (true);
					starInt = 1;
				}
				else if(timeRemaining >= 10)
				{
					Coins.coinCounter += 20;
					DiamontCounter += 1;
					Star2.SetActive (true);
					starInt = 2;
				}
				else
				{
					Coins.coinCounter += 10;
					DiamontCounter += 1;
					Star1.SetActive (true);
					starInt = 3;
				}
				//stars...
				PlayerPrefs.SetInt ("level6Stars", starInt);
				PlayerPrefs.SetInt ("Coin Score", Coins.coinCounter);
				PlayerPrefs.SetInt ("Diamond Score", DiamontCounter);
				PlayerPrefs.Save ();
			}
		}
	}
	//Stop time
	void StopBike()
	{
		Time.timeScale = 0;
	}
	//Bike moving
	void RunBike()
	{
		//The animation for running the bike
		if (!GetComponent<Animation> ().IsPlaying ("start")) {
			// Kick, punch, stunt and crash animations set otherAnim so the base run loop does not
			// override them.
			if (otherAnim == false) {
				//shows animation
				anim["slow_run"].layer = 0;
				GetComponent<Animation> ().Play ("slow_run");
			}
		}
		//speed of the rigidbody
				speed = GetComponent<Rigidbody>().velocity.magnitude;
		///If the booster is in action the bike moves fastly
		if (!GetComponent<Animation>().IsPlaying("start"))
		{
			if(booster == true)
			{
				// One NormalSpeed call is scheduled while none is pending; it ends the boost about
				// five scaled seconds after pickup.
				Time.timeScale = 1.5f;
				if(!IsInvoking("NormalSpeed"))
					Invoke("NormalSpeed",5);

			}
			else
			
			{
				// Torque grows by 2 per frame while speed is under 12 and is cut to zero at or
				// above it. Speed therefore hovers around 12 without a fixed torque value.
				if(speed < maxSpeed)//12
				{
					//the bike moves with the help of powering on its wheels
					wheelF.motorTorque += 2;
					wheelR.motorTorque += 2;
				}
				else
				{
					wheelF.motorTorque = 0;
					wheelR.motorTorque = 0;
				}
			}
		}
		//The Bike will move left with its left key and swipe both
		if(Input.GetKey("left") || Swipe.swipeLeft)
		{
			// Each frame moves the bike 0.5 × 0.2 = 0.1 units. The check comes before the step, so
			// x can pass the limit by one step, for example from -1.12 to -1.22.
			if(transform.position.x >= -1.12f)
			{
				temp1 = transform.position;
				temp1.x -= 0.5f *thrust;
				transform.position = temp1;
				GetComponent<Animation> ().Play("left_to_straight");
			}
		}
		//The Bike will move right with its right key and swipe both
		if(Input.GetKey("right") || Swipe.swipeRight)
		{
			if(transform.position.x < 1.12f)
			{
				temp2 = transform.position;
				temp2.x +=0.5f *thrust;
				transform.position = temp2;
				GetComponent<Animation> ().Play("right_to_stright");
			}
		}
	}
	//Normal speed of bike after boster complete
	void NormalSpeed()
	{
		// Shared end point for booster and invisible rush: it resets the time scale and the
		// invisibility flicker together.
		Time.timeScale = 1f;
		checkAlpha = false;
		booster = false;
	}

	public void OnClickKick()
	{
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1.0f);
		if(healthBar.death==false)//when bike is death you can not run the animation of kick
		{
			// The kick collider is only enabled during the kick, so ordinary contact does not
			// count as a hit. StopOtherAnimations turns it off again.
			Carhit.transform.GetComponent<Collider>().enabled = true;
			otherAnim = true;
			// Layer 1 puts kick and punch above the layer-0 run loop. Crash, stunt and unstable
			// animations use layer 2.
			anim["kick"].layer =1;
			anim["kick"].speed = 2.5f;
			GetComponent<Animation>().Play("kick");
			Invoke ("StopOtherAnimations",1);//Stop the kick animation after 1 sec.
		}

	}
	//Punch class
	public void OnClickPunch()
	{
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1.0f);
		if(healthBar.death==false)//when bike is death you can not run the animation of punch
		{
			Punch.transform.GetComponent<Collider>().enabled = true;
			otherAnim = true;
			anim["punch"].layer =1;
			anim["punch"].speed = 2.5f;
			GetComponent<Animation>().Play("punch");
			Invoke ("StopOtherAnimations",2);//Stop the animation after 2 sec.
		}


	}
	//Stop the animation punch and kick and collider of it
	public void StopOtherAnimations()
	{
		// Runs after kick, punch, stunt and unstable animations, and turns off both attack
		// colliders whichever one was used.
		otherAnim = false;
		Punch.transform.GetComponent<Collider>().enabled = false;
		Carhit.transform.GetComponent<Collider>().enabled = false;
		GetComponent<Animation> ().Play ("slow_run");
	}
	//check unstable bike animation
	void StopAnimationUnstable()
	{
		GetComponent<Animation> ().Stop("unstable");
		// Restores forward speed after the wobble. Only z is kept, so any sideways or vertical
		// speed from the hit is cleared.
		GetComponent<Rigidbody>().velocity = new Vector3(0,0,10);
	}
	//When bike hit to some thing
	void OnTriggerEnter(Collider col)
	{
		//if bike hit to car in 1st animation .. he will not get power up and anything under.
		if(GetComponent<Animation>().IsPlaying("kick") == false && GetComponent<Animation>().IsPlaying("punch") == false
			&& GetComponent<Animation>().IsPlaying("back_to_bike") == false && GetComponent<Animation>().IsPlaying("death") == false && healthBar.death==false)
		{
			//car
			if(col.gameObject.tag == "Respawn" && stopMovement == false)
			{
				//animation false
				otherAnim = true;
				GetComponent<Swipe>().enabled = false;
				GetComponent<Tilt>().enabled = false;
				//button disable
				kickBut.SetActive(false);
				punchBut.SetActive (false);
				//sound
				audioSource.volume = 1.0f;
				audioSource.clip = CarHitS;
				audioSource.Play ();
				//camera is shake
				camShaker.shake = 0.3f;
				//health down 
				healthBar.healthDown ();
				//bike is getting stopped
				wheelR.brakeTorque = Mathf.Infinity;
				wheelF.brakeTorque = Mathf.Infinity;
				//if it is the last bike death animation wil not occure
				if(healthBar.last_hit ==false)
				{
					//play death animation of the bike.

					anim["death"].layer =2;
					GetComponent<Animation>().Play("death");
				//stop the animation
					stopMovement = true;
					//After some time we have 14 sec to let him stand from the babls.
					Invoke ("StopDeathAnim",2);
				}
			}
		}
		//other bike is hit so it will face sudden balance condition
		//death bool
		if(GetComponent<Animation>().IsPlaying("back_to_bike") == false
			&& GetComponent<Animation>().IsPlaying("death") == false && healthBar.death==false
			&& GetComponent<Animation>().IsPlaying("kick") == false && GetComponent<Animation>().IsPlaying("punch") == false)
		{
			// Either rival counts only while the bike is moving.
			if((col.gameObject.tag == "otherBike" || col.gameObject.tag == "otherHeavy") && stopMovement == false)
			{
				//sound
				audioSource.volume = 1.0f;
				audioSource.clip = BikeHitS;
				audioSource.Play ();
				//camera shake
				camShaker.shake = 0.3f;
				//health down
				healthBar.healthDown ();
				//Unstable animtation .. he will face unstable and he will be come in general Level
				//if it is the last bike he will not get unstable animation.
				if(healthBar.death ==false)
				{
					anim["unstable"].layer =2;
					GetComponent<Animation>().Play("unstable");
					Invoke ("StopOtherAnimations",1);
				}
			}
		}

		// Pickups are still collected during kick, punch or wobble, but not during the crash or
		// get-up animations.
		if(GetComponent<Animation>().IsPlaying("back_to_bike") == false && GetComponent<Animation>().IsPlaying("death") == false)
		{
			if(col.gameObject.tag == "PowerUp")
			{
				audioSource.volume = 1.0f;
				audioSource.clip = puS;
				audioSource.Play ();
				PowerCounter += 1;
				healthBar.HealthUp ();//get the Health up sprite
				Destroy(col.gameObject);
			}
			if(col.gameObject.tag == "InvisibleRush")
			{
				audioSource.volume = 1.0f;
				audioSource.clip = IrushS;
				audioSource.Play ();
				IRushCounter += 1;
				// Six seconds later NormalSpeed ends the flicker and also resets the time scale.
				checkAlpha = true;
				invisibleRush = true;
				Invoke("NormalSpeed",6);
				Destroy(col.gameObject);
			}
			if(col.gameObject.tag == "Stunt")
			{
				audioSource.volume = 1.0f;
				audioSource.clip = StuntS;
				audioSource.Play ();
				StuntCounter += 1;
				otherAnim = true;
				// The int Random.Range excludes the upper bound, so the index is 0 to 2 for the
				// three stunt names.
				stuntNo = Random.Range(0,Stunt.Length);////0,1,2
				anim[Stunt[stuntNo]].layer =2;
				anim[Stunt[stuntNo]].speed = 1.5f;
				if(Stunt[stuntNo] == "stunt 1")
				{
					GetComponent<Animation>().Play("stunt 4");
				}
				else
				{
					GetComponent<Animation> ().Play (Stunt [stuntNo]);
				}
				Invoke ("StopOtherAnimations",1);//Stop animation after 1sec.
				Destroy(col.gameObject);
			}
			if(col.gameObject.tag == "Diamond")
			{
				audioSource.volume = 1.0f;
				audioSource.clip = DiamondS;
				audioSource.Play ();
				DiamontCounter += 1;
				Destroy(col.gameObject);
				// Diamonds and coins are saved on each pickup, so quitting mid-level keeps them.
				PlayerPrefs.SetInt ("Diamond Score", DiamontCounter);
				PlayerPrefs.Save ();
			}
			if(col.gameObject.tag == "Booster")
			{
				audioSource.volume = 1.0f;
				audioSource.clip = BoostS;
				audioSource.Play ();
				BosterCounter += 1;
				booster = true;
				Destroy(col.gameObject);
			}
			if(col.gameObject.tag == "Magnet")
			{
				audioSource.volume = 1.0f;
				audioSource.clip = magnetS;
				audioSource.Play ();
				MagnetCounter += 1;
				magnetIsActive = true;
				Invoke("magnetIsInactive",5);
				Destroy(col.gameObject);
			}
			if(col.gameObject.tag == "Coin")
			{
				AudioSource.PlayClipAtPoint (coinS,col.transform.position);
				Coins.coinCounter += 1;
				Destroy(col.gameObject);
				PlayerPrefs.SetInt ("Coin Score", Coins.coinCounter);
				PlayerPrefs.Save ();
			}
		}
		//if bike hit to ramp for motion
		if(col.gameObject.tag == "Ramp")
		{
			//Stop all motion of bike
			GetComponent<Swipe>().enabled = false;
			GetComponent<Tilt>().enabled = false;
			stopMovement = true;
			// The launch speed gives the jump 5 units per second up and 10 forward. Input stays
			// off until Cam runs.
			GetComponent<Rigidbody>().velocity = new Vector3(0,5,10);
			//acording to the position of car motion of bike will change with the help of Main camera
			if(transform.position.x < .7f)
			{
				if(transform.position.x > -.45f)
				{
					cam.transform.localPosition = new Vector3(0.11f,-0.53f,1.6f);
					cam.transform.localRotation = Quaternion.Euler(355.9f,334,2.5f);
				}
			}
			if(transform.position.x > .7f)
			{
				cam.transform.localPosition = new Vector3(.5f,-.5f,1.6f);
				cam.transform.localRotation = Quaternion.Euler(-1.5f,337.4f,-7.3f);
			}
			if(transform.position.x < -.45f)
			{
				cam.transform.localPosition = new Vector3(-.57f,-.5f,1.6f);
				cam.transform.localRotation = Quaternion.Euler(360,21.8f,358.3f);
			}
			// The stunt plays in slow motion. Cam is called after 1 scaled second, which is 2 real
			// seconds at this scale.
			Time.timeScale = 0.5f;
			//bike motion is started...
			anim["stunt 3"].speed = 2.5f;
			GetComponent<Animation>().Play("stunt 3");
			Invoke ("Cam",1.0f);
		}
	}

	//Invincible rush movement of bike.
	void ChangeAlpha()
	{
		// The cutoff ramps from 0 to 1 and back in steps of 1/16, so a full cycle takes 32 frames.
		// 1/16 is exact in binary, so the == 1 and == 0 checks are reached exactly.
		if(alpha <= 1 && AlphaValueCheck == false)
		{
			alpha += 1f/16;
			this.transform.FindChild ("biker-v3").GetComponent<Renderer> ().material.SetFloat ("_Cutoff", alpha);
			this.transform.FindChild ("bike_crb").GetComponent<Renderer> ().material.SetFloat ("_Cutoff", alpha);
			if(alpha == 1)
			{
				AlphaValueCheck = true;
			}
		}
		else
		{
			AlphaValueCheck = true;
		}

		if(alpha >= 0 && AlphaValueCheck == true)
		{
			alpha -= 1f/16;
			this.transform.FindChild ("biker-v3").GetComponent<Renderer> ().material.SetFloat ("_Cutoff", alpha);
			this.transform.FindChild ("bike_crb").GetComponent<Renderer> ().material.SetFloat ("_Cutoff", alpha);
			if(alpha == 0)
			{
				AlphaValueCheck = false;
			}
		}
		else
		{
			AlphaValueCheck = false;
		}

		

	}

	//quit game
	public void QuitGame()
	{
		Application.Quit();
	}

	//motion of bike in ramp
	void Cam()
	{
		if (TiltCon == true)
		{
			GetComponent<Tilt>().enabled = true;	
		}
		if (SwipeCon == true)
		{
			GetComponent<Swipe>().enabled = true;	
		}
		RampCam = true;
			//Camera speed is getting normal to its motion {speed is change to change the motion when it hits to ramp}
		campos.source = campos.GetComponent<AudioSource> ();
		campos.source.volume = 0.5f;
			campos.source.clip = campos.GameMusic;
			campos.source.Play();
			stopMovement = false;
			Time.timeScale = 1;

	}
	//stop this animaton aftre 2 sec.
	void StopDeathAnim()
	{
		otherAnim = true;
		stopMovement = true;
		SkipAnim.SetActive (true);
		GetComponent<Animation> ().Play ("back_to_bike");
		// After 14 seconds the rider gets back on, unless OnClickSkipAnim cancels this call first.
		Invoke ("AgainRun",14);
	}
	//Bike again stand up and run again.
	void AgainRun()
	{
		// If the bike died during the wait, it stays down and the revive flow takes over.
		if(healthBar.death == false)
		{
			if(TiltCon == true)
			{
				GetComponent<Tilt>().enabled = true;	
			}
			if(SwipeCon == true)
			{
				GetComponent<Swipe>().enabled = true;	
			}
			stopMovement = false;
			wheelR.brakeTorque = 0.0f;
			wheelF.brakeTorque = 0.0f;
			otherAnim = false;
			SkipAnim.SetActive (false);
			lowCoins.SetActive (false);
			kickBut.SetActive (true);
			punchBut.SetActive (true);
		}
	}
	//if player dont want to wait for 14 sec he can skip the animation but wit 10 coins
	public void OnClickSkipAnim()
	{
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1.0f);
		// Skipping the get-up costs 10 coins. With fewer coins the low-coins panel is shown
		// instead.
		if(Coins.coinCounter >= 10)
		{
			if(TiltCon == true)
			{
				GetComponent<Tilt>().enabled = true;	
			}
			if(SwipeCon == true)
			{
				GetComponent<Swipe>().enabled = true;	
			}
			CancelInvoke ("AgainRun");
			Coins.coinCounter -= 10; PlayerPrefs.SetInt ("Coin Score", Coins.coinCounter);
			PlayerPrefs.Save ();
			text1.text = Coins.coinCounter.ToString ();//child origin
			otherAnim = false;
			wheelR.brakeTorque = 0.0f;
			wheelF.brakeTorque = 0.0f;
			// Adds a starting torque so the bike moves on the same frame instead of waiting for
			// RunBike to build it up.
			wheelF.motorTorque += 2;
			wheelR.motorTorque += 2;
			SkipAnim.SetActive (false);
			stopMovement = false;
			kickBut.SetActive (true);
			punchBut.SetActive (true);
		}
		else
		{
			SkipAnim.SetActive (false);
			lowCoins.SetActive (true);
		}
	}

	//life buytton which change 1 Diamond to bike life
	public void OnClickDiamond()
	{
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1.0f);
		// Revive: this clears both death flags and refills the bar before RunBike, which returns
		// at once while death is set.
		healthBar.last_hit = false;
		otherAnim = false;
		stopMovement = false;
		wheelR.brakeTorque = 0.0f;
		wheelF.brakeTorque = 0.0f;
		//health bar fill amount is 1
		healthBar.CancelInvoke ("LifeButtonOff");
		healthBar.CancelInvoke ("Off");
		// A failure the timer already showed is called off, and the timer runs on while time is left.
		if(Application.loadedLevelName != "Level Endless" && timeRemaining > 0 && !IsInvoking("Timer"))
		{
			CancelInvoke ("StopBike");
			CancelInvoke ("StopBikeSound");
			InvokeRepeating("Timer",1,1);
		}
		// Controls and attack buttons come back as after getting up.
		if(TiltCon == true)
		{
			GetComponent<Tilt>().enabled = true;	
		}
		if(SwipeCon == true)
		{
			GetComponent<Swipe>().enabled = true;	
		}
		kickBut.SetActive (true);
		punchBut.SetActive (true);
		image = healthBar.image.GetComponent<Image> ();
		image.fillAmount = 1;
		healthBar.death = false;
		healthBar.DiamondTime = false;
		//again run
		RunBike ();
		//one diamond counter change to bike life.
		DiamontCounter -= 1;
		LifeButton.SetActive (false);
		cam.Cam1.SetActive (true);
		missionFailed.SetActive (false);
		PlayerPrefs.SetInt ("Diamond Score", DiamontCounter);
		PlayerPrefs.Save ();
	}

	//Timer...
	void Timer()
	{
		timeRemaining -= 1;
		//time is over or bike is dead
		if(timeRemaining == 0 || healthBar.death == true)
		{
			//bike is stop
			wheelF.brakeTorque = Mathf.Infinity;
			wheelR.brakeTorque = Mathf.Infinity;
			otherAnim = true;
			anim["rear_wheel_to_stop"].speed = 2;
			GetComponent<Animation>().Play("rear_wheel_to_stop");
			//cancel invoke..
			CancelInvoke ("Timer");
			//button mission faile...
			missionFailed.SetActive (true);
			Invoke ("StopBike",2);
			audioSource.volume = 0.8f;
			audioSource.clip = msnFail;
			audioSource.Play ();
			stopMovement = true;
			Invoke("StopBikeSound", 2);
			GetComponent<Swipe>().enabled = false;
			GetComponent<Tilt>().enabled = false;
		}
	}

	//Home button
	public void OnClickHome()
	{
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1.0f);
		if(Application.loadedLevelName == "Level Endless")
		{
			// Endless mode returns to mode selection. Mission levels return to level selection.
			Application.LoadLevel ("Mode Selection");
		}
		else
		{
			Application.LoadLevel ("level Selection");
		}
	}

	//magnet has a life of 5 sec...

	void magnetIsInactive()
	{
		magnetIsActive = false;
	}
	//Stop bike sound
	void StopBikeSound()
	{
		// This turns off the whole audio source component on the bike, not just the current clip.
		GetComponent<AudioSource>().enabled = false;
	}
	//Replay...
	public void OnClickReplay()
	{
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1.0f);
		Application.LoadLevel (Application.loadedLevel);
	}

	//Next button
	public void OnClickNext()
	{
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1.0f);
		// The next mission is the next scene in build order, so the levels must stay in sequence
		// in the build settings.
		Application.LoadLevel (Application.loadedLevel + 1);

	}

	//Escape...
	public void OnClickPause()
	{
		// Both controls are disabled, as on the Escape path in Update.
		GetComponent<Swipe>().enabled = false;
		GetComponent<Tilt>().enabled = false;
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1.0f);
		Time.timeScale = 0;
		PausedBut.SetActive (true);
	}
	//Resume from escape screen
	public void Resume()
	{
		if (TiltCon == true)
		{
			GetComponent<Tilt>().enabled = true;	
		}
		if (SwipeCon == true)
		{
			GetComponent<Swipe>().enabled = true;	
		}
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1.0f);
		Time.timeScale = 1f;
		PausedBut.SetActive (false);
	}

	//change the material of bike and biker
	void ChangeMaterial()
	{
		
		// Flags are checked in order, so if more than one is set the highest-numbered skin wins.
		// The material arrays need at least ten entries.
		if(VehicalSelection.BMat1 ==true)
		{
			this.transform.FindChild ("biker-v3").GetComponent<Renderer> ().material = BikerMat[0];
			this.transform.FindChild ("bike_crb").GetComponent<Renderer> ().material = BikeMat[0];
		}
		if(VehicalSelection.BMat2 ==true)
		{
			this.transform.FindChild ("biker-v3").GetComponent<Renderer> ().material = BikerMat[1];
			this.transform.FindChild ("bike_crb").GetComponent<Renderer> ().material = BikeMat[1];
		}
		if(VehicalSelection.BMat3 ==true)
		{
			this.transform.FindChild ("biker-v3").GetComponent<Renderer> ().material = BikerMat[2];
			this.transform.FindChild ("bike_crb").GetComponent<Renderer> ().material = BikeMat[2];
		}
		if(VehicalSelection.BMat4 ==true)
		{
			this.transform.FindChild ("biker-v3").GetComponent<Renderer> ().material = BikerMat[3];
			this.transform.FindChild ("bike_crb").GetComponent<Renderer> ().material = BikeMat[3];
		}
		if(VehicalSelection.BMat5 ==true)
		{
			this.transform.FindChild ("biker-v3").GetComponent<Renderer> ().material = BikerMat[4];
			this.transform.FindChild ("bike_crb").GetComponent<Renderer> ().material = BikeMat[4];
		}
		if(VehicalSelection.BMat6 ==true)
		{
			this.transform.FindChild ("biker-v3").GetComponent<Renderer> ().material = BikerMat[5];
			this.transform.FindChild ("bike_crb").GetComponent<Renderer> ().material = BikeMat[5];
		}
		if(VehicalSelection.BMat7 ==true)
		{
			this.transform.FindChild ("biker-v3").GetComponent<Renderer> ().material = BikerMat[6];
			this.transform.FindChild ("bike_crb").GetComponent<Renderer> ().material = BikeMat[6];
		}
		if(VehicalSelection.BMat8 ==true)
		{
			this.transform.FindChild ("biker-v3").GetComponent<Renderer> ().material = BikerMat[7];
			this.transform.FindChild ("bike_crb").GetComponent<Renderer> ().material = BikeMat[7];
		}
		if(VehicalSelection.BMat9 ==true)
		{
			this.transform.FindChild ("biker-v3").GetComponent<Renderer> ().material = BikerMat[8];
			this.transform.FindChild ("bike_crb").GetComponent<Renderer> ().material = BikeMat[8];
		}
		if(VehicalSelection.BMat10 ==true)
		{
			this.transform.FindChild ("biker-v3").GetComponent<Renderer> ().material = BikerMat[9];
			this.transform.FindChild ("bike_crb").GetComponent<Renderer> ().material = BikeMat[9];
		}
	}
	//Skip the objective screen and start the ride
	public void OnClickSkip()
	{
		// This is the only place that lifts the freeze set in Awake and starts the bike.
		objectiveBut.SetActive (false);
		Time.timeScale = 1f;

		stopMovement = false;
	}
}
