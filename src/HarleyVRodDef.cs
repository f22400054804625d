/*
 * Runs the player bike during a race: distance score, tilt indicators, pickups and the end of a
 * run. Update refreshes the distance to target while PowerScript.InputCheck1 is set and keeps
 * bestScore; when PowerScript.powerEndCheck turns true it stops the effects and schedules
 * LevelFailedFunc, which shows the failed dialog and freezes time. Trigger contacts add and save
 * coins, tell CoinScript to spawn the next coin row, set CollisionFalseScript's booster and shield
 * flags on timers, and end the run on traffic.
 */
using UnityEngine;
using UnityEngine.UI;

public class HarleyVRodDef : MonoBehaviour 
{
	public GameObject shieldPar;
	public Transform cionAnim;
	public bool transCheck;
	/// <summary>
	/// coinsCount counts this run and is reset in Start; coinsGamePlay is the saved total across
	/// runs.
	/// </summary>
	public static float coinsCount;
	public static float coinsGamePlay;
	public static float score;
	public static float SaveAmount;
	/// <summary>
	/// Static and never read from PlayerPrefs here, so it lasts only while the app keeps running.
	/// </summary>
	public static float bestScore;
	public Text ScoreText;
	public Text CoinsText;
	public GameObject FailedDia;
	public Text scoreText2;
	public Text coinsText2;
	public Text bestScoreText;
	public static float saveamountin;
	public static bool healthBoxCheck;
	public static bool TrafficHitCheck;
	public Transform rightIndicator;
	public Transform leftIndicator;
	public static float distance;
	public Transform target;
	public GameObject SideSparkRight;
	public GameObject SideSparkLeft;
	public Transform enginSound;
	public GameObject FuelSound;
	public GameObject fueldia;
	public GameObject indicatorSound;
	public GameObject otherdia;

	// Use this for initialization
	void Awake ()
	{
	    healthBoxCheck = false;
		TrafficHitCheck = false;
		otherdia.SetActive (true);
		// Cleared in Awake so no shield or booster carries over from an earlier run before any
		// Start runs.
		CollisionFalseScript.shieldCheck = false;
		CollisionFalseScript.boostCheck = false;
	}
	void Start ()
	{
		AdsManager.SharedObject().HideHeyzapInterstitial ();
		AdsManager.SharedObject().HideBanner();
		AdsManager.SharedObject().HideAdmobInterstitial();
		coinsCount = 0f;
		score = 0f;
		distance = 0f;
		ScoreText.text = distance.ToString() + "M";
		Move.selectionCheck = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The text is written before distance is recomputed, so it shows the previous frame's
		// value.
		ScoreText.text = distance.ToString() + "M";
		if(PowerScript.InputCheck1 == true)
		{
			// Straight-line gap to target, rounded to whole metres.
			distance = Vector3.Distance(transform.position,target.position);
			distance = Mathf.Round(distance);
		}
		if(PowerScript.powerEndCheck == true)
		{
			enginSound.GetComponent<AudioSource>().enabled = false;
			SideSparkRight.SetActive(false);
			SideSparkLeft.SetActive(false);
			TrafficHitCheck = false;
			// Clearing the flag makes this branch run once per fuel-out; the failed dialog follows
			// 2.5 seconds later.
			PowerScript.powerEndCheck = false;
			FuelSound.SetActive(false);
			fueldia.SetActive(false);
			Invoke("LevelFailedFunc",2.5f);
		}
		Vector3 acceleration = Input.acceleration;
		// Tilt past 0.4 either way, or the Horizontal axis at 0.4 or beyond, makes the matching
		// arrow blink; between those values neither blinks.
		if(acceleration.x>0.4f || Input.GetAxis("Horizontal")>=0.4f)
		{
			rightIndicator.GetComponent<ArrowBlinking>().enabled = true;
			leftIndicator.GetComponent<ArrowBlinking>().enabled = false;
			leftIndicator.GetComponent<SpriteRenderer>().enabled = true;
		}
		else if(Input.acceleration.x<-0.4f || Input.GetAxis("Horizontal")<=-0.4f)
		{
			rightIndicator.GetComponent<ArrowBlinking>().enabled = false;
			leftIndicator.GetComponent<ArrowBlinking>().enabled = true;
			rightIndicator.GetComponent<SpriteRenderer>().enabled = true;
		}
		else 
		{
			rightIndicator.GetComponent<ArrowBlinking>().enabled = false;
			leftIndicator.GetComponent<ArrowBlinking>().enabled = false;
			rightIndicator.GetComponent<SpriteRenderer>().enabled = true;
			leftIndicator.GetComponent<SpriteRenderer>().enabled = true;
		}
		CoinsText.text = coinsCount.ToString ();
		if(distance >= bestScore)
		{
			bestScore = distance;
		}
	}
	void LevelFailedFunc()
	{
		FailedDia.SetActive (true);
		otherdia.SetActive (false);
		scoreText2.text = distance.ToString() + "M";
		coinsText2.text = coinsCount.ToString ();
		bestScoreText.text = bestScore.ToString() + "M";
		AudioListener.volume = 0;
		// The game stays frozen until timeScale is set back, as ResumeFunc in GamePlayUIScript
		// does before loading a scene.
		Time.timeScale = 0;
	}


	void OnTriggerEnter(Collider other)
	{
		// Each coin adds one to the run count, the saved total and saveamountin, all written to
		// PlayerPrefs at once; the coin is moved 5 units along its own z and destroyed after 2
		// seconds.
		if (other.gameObject.tag == "coin") 
		{
			PlaySound.instance.laser_fire_sound();
			coinsCount ++;
			UnityEngine.PlayerPrefs.SetFloat ("coinsCount",coinsCount);
			Destroy (other.gameObject,2);
			other.gameObject.transform.Translate(0,0,5);
			coinsGamePlay ++;
			UnityEngine.PlayerPrefs.SetFloat ("coinsGamePlay",coinsGamePlay);
			UnityEngine.PlayerPrefs.Save ();

			saveamountin ++;
			UnityEngine.PlayerPrefs.SetFloat("saveamountin",saveamountin);
			UnityEngine.PlayerPrefs.Save ();
		}
		if(other.gameObject.tag == "coinsregen")
		{
			// Makes CoinScript spawn its next coin row on its next Update.
			CoinScript.Destroy = true;
		}
		if(other.gameObject.tag == "booster")
		{
			PlaySound.instance.laser_impact_sound();
			Destroy(other.gameObject);
			shieldPar.SetActive(true);
			CollisionFalseScript.boostCheck = true;
			// 10 seconds after the latest pickup this resets timeScale to 1 and hides the shield effect.
			CancelInvoke("BoostCancelFunc");
			Invoke("BoostCancelFunc",10f);
		}
        if(other.gameObject.tag == "sheild")
        {
			PlaySound.instance.laser_impact_sound();
            Destroy(other.gameObject);
            shieldPar.SetActive(true);
            CollisionFalseScript.shieldCheck = true;
            // The shield lasts 5 seconds from the latest pickup.
            CancelInvoke("ShieldCencalFunc");
            Invoke("ShieldCencalFunc", 5f);
        }
		if(other.gameObject.tag == "heathbox")
		{
			PlaySound.instance.laser_impact_sound();
			healthBoxCheck = true;
			Destroy(other.gameObject);
		}
        if (other.gameObject.tag == "Traffic")
        {
			
			PlaySound.instance.play_whoosh_sound();
            enginSound.GetComponent<AudioSource>().enabled = false;
            SideSparkRight.SetActive(false);
            SideSparkLeft.SetActive(false);
            // Traffic ends the run like a fuel-out: engine sound and sparks stop and the failed
            // dialog follows 2.5 seconds later.
            PowerScript.powerEndCheck = false;
            fueldia.SetActive(false);
            Invoke("LevelFailedFunc", 2.5f);
        }
        if (other.gameObject.tag == "BackBike")
        {
            print("qwaadadadadadadadadas");
        }
	}
	void BoostCancelFunc()
	{
        shieldPar.SetActive(false);
		CollisionFalseScript.boostCheck = false;
		Time.timeScale=1;
	}
    void ShieldCencalFunc()
    {
        CollisionFalseScript.shieldCheck = false;
        shieldPar.SetActive(false);
    }

	

	public void coincCollectorFunc()
	{
		// Adds 1000 to the saved total only; the run count shown on screen is unchanged.
		coinsGamePlay += 1000;
		UnityEngine.PlayerPrefs.SetFloat("coinsGamePlay",coinsGamePlay);
		UnityEngine.PlayerPrefs.Save();
    }
}
