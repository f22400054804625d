/*
 * Recycles two road segments ahead of the player's bike and fills each recycled stretch with
 * coins, pickups, traffic and a ramp. Update watches how far the bike has moved past each segment
 * and, after a two-second delay, calls Patch1 or Patch2; the checker flag makes the two calls
 * alternate. Each Patch method pushes its segment 298 units forward, then spawns objects at fixed
 * distances ahead of the bike, each in one of three lanes picked at random. Which pickups appear
 * depends on the loaded scene's name, and a vehicle is spawned only when no active copy of it is
 * found. Every third Patch1 scheduling also drops a diamond.
 */
using UnityEngine;

/// <summary>
/// patch_1, patch_2, bike and every prefab field must be assigned in the inspector, since the code
/// reads them directly; the Car Check and bike Checker fields may stay empty, and spawning depends
/// on their being empty.
/// </summary>
public class Envoiment : MonoBehaviour {

       public GameObject patch_1;
       public GameObject patch_2;
       public GameObject bike;
       private float distance;
       /// <summary>
       /// Lane index into coinsPos, overwritten by each random pick in the Patch methods; Update
       /// reuses whatever value it last held for the diamond, so an inspector value must lie in
       /// 0..2.
       /// </summary>
       public int pos;
       /// <summary>
       /// Index into rampPos for the ramp lane, rerolled on each Patch call.
       /// </summary>
       public int pos2;

       public GameObject coin1Prefab;
       public GameObject coin2Prefab;
       public GameObject coin3Prefab;
       public GameObject coin4Prefab;
       public GameObject coin5Prefab;
       public GameObject coin6Prefab;
       public GameObject coin7Prefab;
       public GameObject coin8Prefab;
       public GameObject coin9Prefab;
       public GameObject coin10Prefab;
       public GameObject bosterPrefab;

       /// <summary>
       /// Rotations passed to Instantiate; Update reassigns all four every frame, so values set in
       /// the inspector are replaced before any spawn uses them.
       /// </summary>
       public Quaternion rotation = Quaternion.identity;
       public Quaternion fatBikeRotaion = Quaternion.identity;
       public Quaternion heavyBikeRotation = Quaternion.identity;
       public Quaternion rampRotation = Quaternion.identity;


	public GameObject car5Prefab;
	public GameObject car4Prefab;
	public GameObject car3Prefab;
	public GameObject car2Prefab;
    public GameObject car1Prefab;
    public GameObject magnetPrefab;
    public GameObject powerUpPrefab;
    public GameObject invisibleRushPrefab;
    public GameObject Bike1Prefab;
	public GameObject Bike2Prefab;
	public GameObject Bike3Prefab;
	public GameObject Bike4Prefab;
	public GameObject Bike5Prefab;
	public GameObject Bike6Prefab;
	public GameObject Ramp1Prefab;
	public GameObject Ramp3Prefab;
	public GameObject Car1Check;
	public GameObject Car2Check;
	public GameObject Car3Check;
	public GameObject Car4Check;
	public GameObject Car5Check;
	public GameObject bike1Checker;
	public GameObject bike2Checker;
	public GameObject bike3Checker;
	public GameObject bike4Checker;
	public GameObject bike5Checker;
	public GameObject bike6Checker;
    public GameObject StuntPrefab;
    public GameObject MCar1Prefab;
    public GameObject MCar2Prefab;
    public GameObject MCar3Prefab;
    public GameObject DiamondPrefab;

	/// <summary>
	/// Scratch copies of the segment positions: transform.position returns a Vector3 value, so the
	/// z change has to be made on a copy and written back.
	/// </summary>
	private Vector3 temp1;
	private Vector3 temp2;
	/// <summary>
	/// False while waiting for the bike to pass patch_2 (which schedules Patch1), true while
	/// waiting on patch_1 (which schedules Patch2); flipping it on each trigger keeps the calls
	/// alternating and stops one pass from scheduling the same call on several frames.
	/// </summary>
	private bool checker;
	/// <summary>
	/// Counts Patch1 schedulings; set back to zero once it reaches three and a diamond has been
	/// spawned.
	/// </summary>
	int counter;

	/// <summary>
	/// X offsets of the three lanes; Random.Range(0, 3) with int arguments excludes the upper
	/// bound, so picks are 0, 1 or 2.
	/// </summary>
	private static float[] coinsPos = { -1.12f,0.02f, 1.12f};
    /// <summary>
    /// X offsets used for ramps in place of the lane offsets, indexed the same way through pos2.
    /// </summary>
    private static float[] rampPos = { -0.47f,0.7f, 1.85f};
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Euler angles in degrees: yaw -90 for cars, yaw 180 for light bikes and mini cars, pitch
		// 270 with yaw 180 for heavy bikes, coins and diamonds, and yaw 270 with a 10° roll for
		// ramps.
		rotation.eulerAngles = new Vector3(0, -90f, 0);
		fatBikeRotaion.eulerAngles = new Vector3(0, 180f, 0);
        heavyBikeRotation.eulerAngles = new Vector3(270f, 180f, 0);
		rampRotation.eulerAngles = new Vector3(0,270f,10);
		// Matches while the bike is between 25 and 30 units past patch_2, both bounds excluded.
		// Example: patch_2 at z 400 and the bike at z 427 gives -27, inside the window; at z 425
		// the difference is exactly -25 and does not match. Some frame has to land inside that
		// 5-unit span for the trigger to happen.
		if (patch_2.transform.position.z - bike.transform.position.z > -30f &&  patch_2.transform.position.z - bike.transform.position.z < -25f && checker==false )
		{
			// Patch1 runs two seconds later and moves patch_1, not patch_2; its spawn offsets are
			// measured from where the bike is at that later moment.
			Invoke("Patch1", 2f);
			checker = true;
			counter++;
		}
		else if (patch_1.transform.position.z - bike.transform.position.z > -30f &&  patch_1.transform.position.z - bike.transform.position.z < -25f && checker)
		{
			// Mirror of the branch above: passing patch_1 schedules Patch2, which moves patch_2,
			// and clears checker so the next trigger again comes from patch_2.
			Invoke("Patch2",2f);
			checker = false;
		}
        // Reached on the frame of every third Patch1 scheduling, since counter only rises in the
        // patch_2 branch. The diamond goes in lane pos, whichever lane the latest spawn step
        // picked, 3.5 units up and 30 units ahead of the bike.
        if(counter == 3)
        {

                   //diamonds
                   Instantiate(DiamondPrefab, new Vector3(coinsPos[pos],3.5f, bike.transform.position.z + 30f), heavyBikeRotation);
                   counter = 0;
            }
	                
	}
	
	void Patch1()
	{
		// Moves patch_1 298 units further along z; Patch2 moves patch_2 by the same step, so the
		// two segments leapfrog ahead of the bike.
		temp1 = patch_1.transform.position;
		temp1.z += 298;
		patch_1.transform.position = temp1;       
        //Magnet
        if (Application.loadedLevelName == "Level 2" && Application.loadedLevelName != "Level Endless")
        {
            // Magnet 30 units ahead, only in the scene named "Level 2".
            pos = Random.Range(0, coinsPos.Length);
            Instantiate(magnetPrefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 30f), Quaternion.identity);
        }
        //stunt challenge (removed in level 1, 2 and 4)
        if(Application.loadedLevelName != "Level 1" && Application.loadedLevelName != "Level 2" && Application.loadedLevelName != "Level 4")
        {
            // Stunt pickup 72 units ahead in every scene except Levels 1, 2 and 4, Level Endless
            // included.
            pos = Random.Range(0, coinsPos.Length);
            Instantiate(StuntPrefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 72f), Quaternion.identity);
        }
        //invisible For Traffic
        if (Application.loadedLevelName != "Level 1" && Application.loadedLevelName != "Level 2" && Application.loadedLevelName != "Level 4" && Application.loadedLevelName != "Level 3" && Application.loadedLevelName != "Level Endless")
        {
            // This pickup appears only in scenes other than Levels 1 to 4 and Level Endless, 125
            // units ahead.
            pos = Random.Range(0, coinsPos.Length);
            Instantiate(invisibleRushPrefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 125f), Quaternion.identity);
        }
        //coins
        pos = Random.Range(0, coinsPos.Length);
        // All ten coins share one lane and sit one unit apart; with the bike at z 500 they fill z
        // 540 through 549. Each coin comes from its own prefab field, so all ten must be set.
        Instantiate(coin1Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 40f), heavyBikeRotation);
        Instantiate(coin2Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 41f), heavyBikeRotation);
        Instantiate(coin3Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 42f), heavyBikeRotation);
        Instantiate(coin4Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 43f), heavyBikeRotation);
        Instantiate(coin5Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 44f), heavyBikeRotation);
        Instantiate(coin6Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 45f), heavyBikeRotation);
        Instantiate(coin7Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 46f), heavyBikeRotation);
        Instantiate(coin8Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 47f), heavyBikeRotation);
        Instantiate(coin9Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 48f), heavyBikeRotation);
        Instantiate(coin10Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 49f), heavyBikeRotation);
        //boster bottle
        if (Application.loadedLevelName != "Level 1" && Application.loadedLevelName != "Level 2" && Application.loadedLevelName != "Level 3" && Application.loadedLevelName != "Level 5")
        {
            // Booster 122 units ahead, skipped in Levels 1, 2, 3 and 5; Level Endless does get one
            // here.
            pos = Random.Range(0, coinsPos.Length);
            Instantiate(bosterPrefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 122f), Quaternion.identity);
        }
        
		//car5 position calculations
		if (Car5Check == null && GameObject.Find("Car5(Clone)") == null) {
			// A vehicle spawns only when its Check field is empty or holds a destroyed object,
			// which Unity's == treats as null, and Find sees no active object with the "(Clone)"
			// name Instantiate gives copies. This stops a second copy while an active one exists;
			// a skipped vehicle waits for a later call. Each vehicle uses its own distance ahead.
			pos = Random.Range(0, coinsPos.Length);	
			Instantiate (car5Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 155f), rotation);
		}
		//car4 position calculations
		if (Car4Check == null && GameObject.Find("Car4(Clone)") == null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (car4Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 70f), rotation);
		}
		//car3 position calculations
		if (Car3Check == null && GameObject.Find("Car3(Clone)") == null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (car3Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 90f), rotation);
		}
		//car2 position calculations
		if (Car2Check == null && GameObject.Find("Car2(Clone)") == null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (car2Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 115f), rotation);
		}
		//car1 position calculations
		if (Car1Check == null && GameObject.Find("Car1(Clone)") == null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (car1Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 135f), rotation);
		}
		//bike1 position calculations
		if (bike1Checker == null && GameObject.Find("enemyF1(Clone)") == null) {
			pos = Random.Range(0, coinsPos.Length);
			// Bikes 1 to 3 use the 180° yaw rotation and bikes 4 to 6 the tilted heavy one; clones
			// are looked up by the enemy names their prefabs carry, so renaming a prefab changes
			// what the check finds.
			Instantiate (Bike1Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 125f), fatBikeRotaion);
		}
		//bike2 position calculations
		if (bike2Checker == null && GameObject.Find("enemyF2(Clone)") == null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (Bike2Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 55f), fatBikeRotaion);
		}
		//bike3 position calculations
		if (bike3Checker == null && GameObject.Find("enemyF3(Clone)") == null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (Bike3Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 95f), fatBikeRotaion);
		}
		//bike4 position calculations
		if (bike4Checker == null  && GameObject.Find("enemyH1(Clone)") == null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (Bike4Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 100f), heavyBikeRotation);
		}
		//bike5 position calculations
		if (bike5Checker == null && GameObject.Find("enemyH2(Clone)") == null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (Bike5Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 165f), heavyBikeRotation);
		}
		//bike6 position calculations
		if (bike6Checker == null && GameObject.Find("enemyH3(Clone)")==null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (Bike6Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 145f), heavyBikeRotation);
		}
    	
			// A ramp is spawned on every call, whatever already exists, in a lane from rampPos, 90
			// units ahead and rolled 10° by rampRotation.
			pos2 = Random.Range(0, rampPos.Length);
	
			Instantiate (Ramp1Prefab, new Vector3 (rampPos [pos2], 3.52f, bike.transform.position.z + 90f), rampRotation);
		
       //MiniCar0 position calculations
		
        if (GameObject.Find("MCar1") == null && GameObject.Find("MCar1(Clone)") == null)
        {
            // Mini cars are checked by both their plain scene name and their clone name, so an
            // active object named MCar1 placed in the scene also blocks spawning; they go furthest
            // ahead, 185 to 245 units.
            pos = Random.Range(0, coinsPos.Length);
            Instantiate(MCar1Prefab, new Vector3(coinsPos[pos], 3.228f, bike.transform.position.z + 185f), fatBikeRotaion);
        }
        //MiniCar1 position calculations
        if (GameObject.Find("MCar2") == null && GameObject.Find("MCar2(Clone)") == null)
        {
            pos = Random.Range(0, coinsPos.Length);
            Instantiate(MCar2Prefab, new Vector3(coinsPos[pos], 3.228f, bike.transform.position.z + 215f), fatBikeRotaion);
        }
        //MiniCar2 position calculations
        if (GameObject.Find("MCar3") == null && GameObject.Find("MCar3(Clone)") == null)
        {
            pos = Random.Range(0, coinsPos.Length);
            Instantiate(MCar3Prefab, new Vector3(coinsPos[pos], 3.228f, bike.transform.position.z + 245f), fatBikeRotaion);
        }
    }
	void Patch2()
	{
		// Same recycling step as Patch1, applied to patch_2.
		temp2 = patch_2.transform.position;
		temp2.z += 298;
        patch_2.transform.position = temp2;
        //Magnet
        if (Application.loadedLevelName != "Level 1")
        {
            // Patch2's pickup gates differ from Patch1's: magnet everywhere but Level 1, and the
            // shield power-up only in Level 6.
            pos = Random.Range(0, coinsPos.Length);
            Instantiate(magnetPrefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 30f), Quaternion.identity);
        }
        //powerUPshild
        if (Application.loadedLevelName == "Level 6" && Application.loadedLevelName != "Level Endless")
        {
            pos = Random.Range(0, coinsPos.Length);
            Instantiate(powerUpPrefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 50f), Quaternion.identity);
        }
        //invisible for traffic
        if (Application.loadedLevelName != "Level 1" && Application.loadedLevelName != "Level 2" && Application.loadedLevelName != "Level 4"&& Application.loadedLevelName != "Level 3" )
        {
            // Invisibility pickup 182 units ahead in any scene except Levels 1 to 4; unlike
            // Patch1, Level Endless is included.
            pos = Random.Range(0, coinsPos.Length);
            Instantiate(invisibleRushPrefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 182f), Quaternion.identity);
        }
        //stunt challenge
        if (Application.loadedLevelName != "Level 1" && Application.loadedLevelName != "Level 2" && Application.loadedLevelName != "Level 4" && Application.loadedLevelName != "Level Endless")
        {
            // Stunt pickup 73 units ahead, left out of Levels 1, 2, 4 and Level Endless.
            pos = Random.Range(0, coinsPos.Length);
            Instantiate(StuntPrefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 73f), Quaternion.identity);
        }
        //coins
        pos = Random.Range(0, coinsPos.Length);
        // Same ten-coin run as in Patch1, 40 to 49 units ahead in one random lane.
        Instantiate(coin1Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z+40f), heavyBikeRotation);
        Instantiate(coin2Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z+41f), heavyBikeRotation);
        Instantiate(coin3Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z+42f), heavyBikeRotation);
        Instantiate(coin4Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z+43f), heavyBikeRotation);
        Instantiate(coin5Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z+44f), heavyBikeRotation);
        Instantiate(coin6Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z+45f), heavyBikeRotation);
        Instantiate(coin7Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z+46f), heavyBikeRotation);
        Instantiate(coin8Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z+47f), heavyBikeRotation);
        Instantiate(coin9Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z+48f), heavyBikeRotation);
        Instantiate(coin10Prefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z+49f), heavyBikeRotation);
        //boster bottle
        if (Application.loadedLevelName != "Level 1" && Application.loadedLevelName != "Level 2" && Application.loadedLevelName != "Level 3" && Application.loadedLevelName != "Level 5" && Application.loadedLevelName != "Level Endless")
        {
            // Booster 142 units ahead, left out of Levels 1, 2, 3, 5 and Level Endless.
            pos = Random.Range(0, coinsPos.Length);
            Instantiate(bosterPrefab, new Vector3(coinsPos[pos], 3.5f, bike.transform.position.z + 142f), Quaternion.identity);
        }
		//car0 position calculations
		if (GameObject.Find("Car1") == null && GameObject.Find("Car1(Clone)")==null) {
			// Here cars are blocked by an active object named CarN or CarN(Clone) instead of by
			// Car1Check to Car5Check, and car5 sits 160 units ahead instead of 155.
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (car1Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 140f), rotation);
		}
		//car1 position calculations
		if (GameObject.Find("Car2") == null && GameObject.Find("Car2(Clone)")==null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (car2Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 115f), rotation);
		}
		//car2 position calculations
		if (GameObject.Find("Car3") == null && GameObject.Find("Car3(Clone)")==null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (car3Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 95f), rotation);
		}
		//car3 position calculations
		if (GameObject.Find("Car4") == null && GameObject.Find("Car4(Clone)")==null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (car4Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 70f), rotation);
		}
		//car4 position calculations
		if (GameObject.Find("Car5") == null && GameObject.Find("Car5(Clone)")==null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (car5Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 160f), rotation);
		}
		//bike1 position calculations
        if (bike1Checker == null && GameObject.Find("enemyF1(Clone)") == null) {
			// Bike guards match Patch1's, with different distances, from 60 to 175 units ahead.
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (Bike1Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 175f), fatBikeRotaion);
		}
		//bike2 position calculations
        if (bike2Checker == null && GameObject.Find("enemyF2(Clone)") == null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (Bike2Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 60f), fatBikeRotaion);
		}
		//bike3 position calculations
        if (bike3Checker == null && GameObject.Find("enemyF3(Clone)") == null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (Bike3Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 80f), fatBikeRotaion);
		}
		//bike4 position calculations
        if (bike4Checker == null && GameObject.Find("enemyH1(Clone)") == null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (Bike4Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 100f), heavyBikeRotation);
		}
		//bike5 position calculations
        if (bike5Checker == null && GameObject.Find("enemyH2(Clone)") == null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (Bike5Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 125f), heavyBikeRotation);
		}
		//bike6 position calculations
        if (bike6Checker == null && GameObject.Find("enemyH3(Clone)") == null) {
			pos = Random.Range(0, coinsPos.Length);
			Instantiate (Bike6Prefab, new Vector3 (coinsPos [pos], 3.228f, bike.transform.position.z + 155f), heavyBikeRotation);
		}   
    	
			pos2 = Random.Range(0, rampPos.Length);
	
			// Patch2 places the other ramp prefab, 165 units ahead and slightly higher at y 3.56.
			Instantiate (Ramp3Prefab, new Vector3 (rampPos [pos2], 3.56f, bike.transform.position.z + 165f), rampRotation);
		
        //MiniCar0 position calculations
        if (GameObject.Find("MCar1") == null && GameObject.Find("MCar1(Clone)") == null)
        {
            pos = Random.Range(0, coinsPos.Length);
            // Mini car distances here are 210, 180 and 245, so MCar2 comes before MCar1 in this
            // pass.
            Instantiate(MCar1Prefab, new Vector3(coinsPos[pos], 3.228f, bike.transform.position.z + 210f), fatBikeRotaion);
        }
        //MiniCar1 position calculations
        if (GameObject.Find("MCar2") == null && GameObject.Find("MCar2(Clone)") == null)
        {
            pos = Random.Range(0, coinsPos.Length);
            Instantiate(MCar2Prefab, new Vector3(coinsPos[pos], 3.228f, bike.transform.position.z + 180f), fatBikeRotaion);
        }
        //MiniCar2 position calculations
        if (GameObject.Find("MCar3") == null && GameObject.Find("MCar3(Clone)") == null)
        {
            pos = Random.Range(0, coinsPos.Length);
            Instantiate(MCar3Prefab, new Vector3(coinsPos[pos], 3.228f, bike.transform.position.z + 245f), fatBikeRotaion);
        }
    }
}
