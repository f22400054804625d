using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The rider's fuel, on the fuel gauge Image: a full gauge lasts 60 seconds of game time, each
/// refill picked up adds 0.1, and an empty gauge ends the ride once.
/// </summary>
public class PowerScript : MonoBehaviour 
{
	public static bool InputCheck1;
	public static bool powerEndCheck;
	Image gauge;

	void Start ()
	{
		gauge = GetComponent<Image> ();
		InputCheck1 = true;
		powerEndCheck = false;
	}

	void Update ()
	{
		if(InputCheck1)
		{
			gauge.fillAmount -= Time.deltaTime / 60f;
			if(HarleyVRodDef.healthBoxCheck)
			{
				gauge.fillAmount += 0.1f;
				HarleyVRodDef.healthBoxCheck = false;
			}
			if(gauge.fillAmount <= 0f)
			{
				InputCheck1 = false;
				powerEndCheck = true;
			}
		}
	}
}
