/*
 * Spawns the collectible course ahead of the bike: rows of ten coins, a booster or shield on some
 * rows, and a line of fuel refills when fuel runs low. Rows are driven by the static flag Destroy,
 * which HarleyVRodDef sets when the bike enters a "coinsregen" trigger; the next Update spawns one
 * row and clears the flag. pos1, pos2 and pos3 rotate the row through three x lanes. Every frame
 * Update also reads the fill of the fuel gauge image, recolouring it and toggling the warning
 * sound near empty, and at 40% triggers the refill line on a 15-second re-arm.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinScript : MonoBehaviour 
{
	public Transform coin1Prefab;
	public Transform coin2Prefab;
	public Transform coin3Prefab;
	public Transform coin4Prefab;
	public Transform coin5Prefab;
	public Transform coin6Prefab;
	public Transform coin7Prefab;
	public Transform coin8Prefab;
	public Transform coin9Prefab;
	public Transform coin10Prefab;
	public Transform coin11Prefab;
	public GameObject bike;
	public float coinsPos;
	public int pos;
    public Quaternion heavyBikeRotation;
    /// <summary>
    /// Static and shared with HarleyVRodDef: set true there on a "coinsregen" trigger and cleared
    /// here once a row is spawned, so each setting yields one row.
    /// </summary>
    public static bool Destroy;

	/// <summary>
	/// Pick the lane of the next row; each Update branch leaves exactly one of the three true and
	/// advances lane 1 to 2 to 3 and back to 1.
	/// </summary>
	public static bool pos1;
	public static bool pos2;
	public static bool pos3;
	Transform coin1;
	public GameObject shield;
	public Transform booster;
	public Transform FuelRefiiler;
	/// <summary>
	/// Flipped on every lane-1 row, so a booster spawns on every second lane-1 row.
	/// </summary>
	public static bool boostCheck;
	/// <summary>
	/// Toggled on every lane-2 row; starting false means the first shield comes with the second
	/// lane-2 row and then every second one after.
	/// </summary>
	public static bool shieldCheck;
	/// <summary>
	/// Arms the low-fuel refill spawn; cleared when it fires and set again 15 seconds later by
	/// powerCheckTrueFunc.
	/// </summary>
	public static bool healthCheck;
	public Transform RefillingObj;
	public GameObject FuelAhead;
	Color redColor;
	bool soundCheck;
	public GameObject FuelSound;

	// Use this for initialization
	void Start () 
	{
		// Statics outlive a scene reload, so Start resets them: Destroy true makes the first
		// Update spawn a lane-1 row at once, and boostCheck true gives that row a booster.
		Destroy=true;
		pos1=true;
		pos2=false;
		pos3=false;
		boostCheck = true;
		shieldCheck= false;
		healthCheck=true;
		soundCheck=true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// At 8% fill or less the gauge is recoloured and the fuel warning sound object enabled;
		// above it both are put back, every frame.
		if(RefillingObj.GetComponent<Image>().fillAmount <= 0.08f)
		{
			redColor = new Color(255f,0f,0f);
			RefillingObj.GetComponent<Image>().color = redColor;
			FuelSound.SetActive(true);

		}
		else
		{
			redColor = new Color(255f,255f,255f);
			RefillingObj.GetComponent<Image>().color = redColor;
			FuelSound.SetActive(false);
		}
		// At 40% fill or less, spawn the refill line once, show FuelAhead for 2.5 seconds and
		// re-arm after 15; if fuel is still at or below 40% then, another line spawns. Invoke
		// finds both methods by name, so renaming them breaks these timers.
		if(RefillingObj.GetComponent<Image>().fillAmount <= 0.4f && healthCheck)
		{
			HealthFunc();
			healthCheck=false;
			FuelAhead.SetActive(true);
			Invoke("FuelAheadDiaFualseFunc",2.5f);
			Invoke("powerCheckTrueFunc",15f);
		}

		if(Destroy)
		{
			if(pos1==true)
			{
				if(boostCheck)
				{
					boostCheck=false;
					BoostFunc();
				}
				else
				{
					boostCheck=true;
				}

				// Lane 1 is x = 247; lanes 2 and 3 use 259 and 235. Each row is ten coins 5 units
				// apart, from 140 to 185 units ahead of the bike's z at spawn time, all at y =
				// -38.
				coinsPos = (252f - 5f);
				Instantiate (coin1Prefab, new Vector3(coinsPos, -38f,  bike.transform.position.z + 140), heavyBikeRotation);
				Instantiate (coin2Prefab, new Vector3(coinsPos, -38f, bike.transform.position.z + 145), heavyBikeRotation);
				Instantiate (coin3Prefab, new Vector3(coinsPos, -38f,  bike.transform.position.z + 150), heavyBikeRotation);
				Instantiate (coin4Prefab, new Vector3(coinsPos, -38f, bike.transform.position.z + 155), heavyBikeRotation);
				Instantiate (coin5Prefab, new Vector3(coinsPos, -38f,  bike.transform.position.z + 160), heavyBikeRotation);
				Instantiate (coin6Prefab, new Vector3(coinsPos, -38f,  bike.transform.position.z + 165), heavyBikeRotation);
				Instantiate (coin7Prefab, new Vector3(coinsPos, -38f,  bike.transform.position.z + 170), heavyBikeRotation);
				Instantiate (coin8Prefab, new Vector3(coinsPos, -38f,  bike.transform.position.z + 175), heavyBikeRotation);
				Instantiate (coin9Prefab, new Vector3(coinsPos, -38f,  bike.transform.position.z + 180), heavyBikeRotation);
				Instantiate (coin10Prefab, new Vector3(coinsPos, -38f,  bike.transform.position.z + 185), heavyBikeRotation);
				// No further row spawns until the next coinsregen trigger sets Destroy again; lane
				// 2 is next.
				Destroy = false;
				pos1=false;
				pos2=true;
				pos3=false;

			}
			else if(pos2==true)
			{

				if(shieldCheck)
				{
					shieldCheck = false;
					SpawnCube();
				}
				else
				{
					shieldCheck = true;
				}

				coinsPos = (252f + 7f);
				Instantiate (coin1Prefab, new Vector3(coinsPos, -38f ,bike.transform.position.z + 140), heavyBikeRotation);
				Instantiate (coin2Prefab, new Vector3(coinsPos, -38f , bike.transform.position.z + 145), heavyBikeRotation);
				Instantiate (coin3Prefab, new Vector3(coinsPos, -38f ,bike.transform.position.z + 150), heavyBikeRotation);
				Instantiate (coin4Prefab, new Vector3(coinsPos, -38f , bike.transform.position.z + 155), heavyBikeRotation);
				Instantiate (coin5Prefab, new Vector3(coinsPos, -38f ,bike.transform.position.z + 160), heavyBikeRotation);
				Instantiate (coin6Prefab, new Vector3(coinsPos, -38f ,bike.transform.position.z + 165), heavyBikeRotation);
				Instantiate (coin7Prefab, new Vector3(coinsPos, -38f ,bike.transform.position.z + 170), heavyBikeRotation);
				Instantiate (coin8Prefab, new Vector3(coinsPos, -38f ,bike.transform.position.z + 175), heavyBikeRotation);
				Instantiate (coin9Prefab, new Vector3(coinsPos, -38f ,bike.transform.position.z + 180), heavyBikeRotation);
				Instantiate (coin10Prefab, new Vector3(coinsPos,-38f, bike.transform.position.z + 185), heavyBikeRotation);
				Destroy = false;
				pos1=false;
				pos2=false;
				pos3=true;

			}
			else if(pos3==true)
			{

				coinsPos = (252f -17);
				Instantiate (coin1Prefab, new Vector3(coinsPos, -38f , bike.transform.position.z + 140), heavyBikeRotation);
				Instantiate (coin2Prefab, new Vector3(coinsPos, -38f , bike.transform.position.z + 145), heavyBikeRotation);
				Instantiate (coin3Prefab, new Vector3(coinsPos, -38f , bike.transform.position.z + 150), heavyBikeRotation);
				Instantiate (coin4Prefab, new Vector3(coinsPos, -38f , bike.transform.position.z + 155), heavyBikeRotation);
				Instantiate (coin5Prefab, new Vector3(coinsPos, -38f , bike.transform.position.z + 160), heavyBikeRotation);
				Instantiate (coin6Prefab, new Vector3(coinsPos, -38f , bike.transform.position.z + 165), heavyBikeRotation);
				Instantiate (coin7Prefab, new Vector3(coinsPos, -38f , bike.transform.position.z + 170), heavyBikeRotation);
				Instantiate (coin8Prefab, new Vector3(coinsPos, -38f , bike.transform.position.z + 175), heavyBikeRotation);
				Instantiate (coin9Prefab, new Vector3(coinsPos, -38f , bike.transform.position.z + 180), heavyBikeRotation);
				Instantiate (coin10Prefab, new Vector3(coinsPos,-38f, bike.transform.position.z + 185), heavyBikeRotation);
				Destroy = false;
				pos1=true;
				pos2=false;
				pos3=false;
			}
		}
	}

	/// <summary>
	/// Reached only through Invoke by name, 15 seconds after a refill spawn.
	/// </summary>
	void powerCheckTrueFunc()
	{
		healthCheck=true;
	}

    void SpawnCube() {
   
		// x is random between 241 and 252, z random 250 to 270 units ahead of the bike, y fixed at
		// -37.
		Vector3 spawnPlace = new Vector3(Random.Range(241f, 252f), -37, Random.Range(bike.transform.position.z + 250, bike.transform.position.z + 270)) ;
        Instantiate(shield, spawnPlace, Quaternion.identity);

    }

	/// <summary>
	/// Same pattern as the shield but 350-370 units ahead.
	/// </summary>
	void BoostFunc()
	{
		Vector3 spawnPlace = new Vector3(Random.Range(241f, 252f), -37, Random.Range(bike.transform.position.z + 350, bike.transform.position.z + 370)) ;
		Instantiate(booster, spawnPlace, Quaternion.identity);
	}
	void HealthFunc()
	{
		// Ten refills in a line at x = 265, from 550 to 640 units ahead of the bike in steps of
		// 10.
		Vector3 spawnPlace = new Vector3(253f + 12f,-37, bike.transform.position.z + 550);
		Vector3 spawnPlace2 = new Vector3(253f + 12f,-37, bike.transform.position.z + 560);
		Vector3 spawnPlace3 = new Vector3(253f + 12f,-37, bike.transform.position.z + 570);
		Vector3 spawnPlace4 = new Vector3(253f + 12f,-37, bike.transform.position.z + 580);
		Vector3 spawnPlace5 = new Vector3(253f + 12f,-37, bike.transform.position.z + 590);
		Vector3 spawnPlace6 = new Vector3(253f + 12f,-37, bike.transform.position.z + 600);
		Vector3 spawnPlace7 = new Vector3(253f + 12f,-37, bike.transform.position.z + 610);
		Vector3 spawnPlace8 = new Vector3(253f + 12f,-37, bike.transform.position.z + 620);
		Vector3 spawnPlace9 = new Vector3(253f + 12f,-37, bike.transform.position.z + 630);
		Vector3 spawnPlace10 = new Vector3(253f + 12f,-37, bike.transform.position.z + 640);
		Instantiate(FuelRefiiler, spawnPlace, Quaternion.identity);
		Instantiate(FuelRefiiler, spawnPlace2, Quaternion.identity);
		Instantiate(FuelRefiiler, spawnPlace3, Quaternion.identity);
		Instantiate(FuelRefiiler, spawnPlace4, Quaternion.identity);
		Instantiate(FuelRefiiler, spawnPlace5, Quaternion.identity);
		Instantiate(FuelRefiiler, spawnPlace6, Quaternion.identity);
		Instantiate(FuelRefiiler, spawnPlace7, Quaternion.identity);
		Instantiate(FuelRefiiler, spawnPlace8, Quaternion.identity);
		Instantiate(FuelRefiiler, spawnPlace9, Quaternion.identity);
		Instantiate(FuelRefiiler, spawnPlace10, Quaternion.identity);

	}
	/// <summary>
	/// Called by name 2.5 seconds after the refill spawn to hide the FuelAhead notice.
	/// </summary>
	public void FuelAheadDiaFualseFunc()
	{
		FuelAhead.SetActive (false);
	}
}
