/*
 * Runs the environment selection screen: it picks one of three environments, buys the two locked
 * ones with saved coins, and fades a not-enough-coins dialog. Start shows or hides the selection
 * panel and banner ad by Move.selectionCheck, marks all three choices unselected, and loads the
 * coin total and both purchase flags from PlayerPrefs. The three select methods leave exactly one
 * static choice flag true and mirror it in the Sel/Unsel objects. The unlock methods spend coins
 * and save both values, or open the dialog, which Update fades in and then out before hiding it.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnvoCheckScript : MonoBehaviour 
{
	public static bool cityCheck;
	public static bool islandCheck;
	public static bool oldCheck;
	public GameObject CitySel;
	public GameObject CityUnsel;
	public GameObject islandSel;
	public GameObject islandUnsel;
	public GameObject ilandLocked;
	public GameObject highwaySel;
	public GameObject highwayUnsel;
	public GameObject cityLocked;
	public static float savedCoins;
	public static float savedCoins1;
	public Text savedCoinsText;
	/// <summary>
	/// Purchase flags mirror PlayerPrefs: 1 means unlocked, 0 means locked, and 0 is also what
	/// GetInt returns for a missing key, so a first run starts locked.
	/// </summary>
	public static int CityPurchasedCheck;
	public static int islandPerchasedCheck;
	public GameObject settingDia;
	/// <summary>
	/// Together with competedCheck, drives the fade in Update: competedCheck false means fading in,
	/// true means fading out.
	/// </summary>
	public static bool notEngouhCoinsCheck;
	public static bool competedCheck;
	public Transform Outer;
	public Transform Inner;
	Color Color1;
	Color Color2;
	public GameObject notEnoughCoisDia;
	public GameObject SelectionEnvo;
	public GameObject otherCanvas;

	// Use this for initialization
	void Start ()
	{
		if(Move.selectionCheck)
		{
			SelectionEnvo.SetActive(true);
			AdsManager.SharedObject().HideBanner();
		}
		else 
		{
			SelectionEnvo.SetActive(false);
			AdsManager.SharedObject().ShowBanner();
		}
		CitySel.SetActive (false);
		CityUnsel.SetActive (true);
		islandSel.SetActive (false);
		islandUnsel.SetActive (true);
		highwaySel.SetActive (false);
		highwayUnsel.SetActive (true);
		// The coin total is held in HarleyVRodDef.coinsGamePlay, shared with gameplay; a missing
		// key reads as 0.
		HarleyVRodDef.coinsGamePlay = UnityEngine.PlayerPrefs.GetFloat ("coinsGamePlay");
		savedCoinsText.text = HarleyVRodDef.coinsGamePlay.ToString ();

		islandPerchasedCheck = UnityEngine.PlayerPrefs.GetInt ("islandPerchasedCheck");
		// Unlocking only removes the lock overlay; the environment still starts unselected.
		if (islandPerchasedCheck == 1) {
			ilandLocked.SetActive (false);
			islandUnsel.SetActive (true);
			islandSel.SetActive (false);
		}
		CityPurchasedCheck = UnityEngine.PlayerPrefs.GetInt ("CityPurchasedCheck");
		if (CityPurchasedCheck == 1) {
			cityLocked.SetActive (false);
			CityUnsel.SetActive (true);
			CitySel.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape only plays the button sound on this screen.
		if (Input.GetKeyDown (KeyCode.Escape))
		{
		    PlaySound.instance.PlayButtonSound();
		}
		// Both panels' alpha steps by 0.01 per frame, but only Inner decides the turn: from 0 it
		// takes about 100 frames to reach 0.9999 and switch to fading out, then about 100 more to
		// reach 0.001, when the dialog is hidden.
		if(notEngouhCoinsCheck == true && notEnoughCoisDia.activeInHierarchy == true)
		{
			if(competedCheck == false)
			{
				Color1 = Outer.GetComponent<Image> ().color;
				Color1.a += 0.01f;
				Outer.GetComponent<Image> ().color = Color1;

				Color2 = Inner.GetComponent<Image> ().color;
				Color2.a += 0.01f;
				if(Color2.a >= 0.9999f)
				{
					competedCheck=true;
				}
				Inner.GetComponent<Image> ().color = Color2;
			}
			else if(competedCheck) {
				
				Color1 = Outer.GetComponent<Image> ().color;
				Color1.a -= 0.01f;
				Outer.GetComponent<Image> ().color = Color1;
				
				
				Color2 = Inner.GetComponent<Image> ().color;
				Color2.a -= 0.01f;
				if(Color2.a <= 0.001f)
				{
					competedCheck=false;
					notEnoughCoisDia.SetActive (false);
				}
				Inner.GetComponent<Image> ().color = Color2;
			}
		}
	}
	public void CityCheckFunc()
	{
		PlaySound.instance.PlayButtonSound();
		// The other two select methods follow the same pattern for their own environment, so
		// exactly one flag stays true.
		cityCheck = true;
		islandCheck = false;
		oldCheck = false;

		CitySel.SetActive (true);
		CityUnsel.SetActive (false);
		islandSel.SetActive (false);
		islandUnsel.SetActive (true);
		highwaySel.SetActive (false);
		highwayUnsel.SetActive (true);
       
	}
	public void IslandCheckFunc()
	{
		PlaySound.instance.PlayButtonSound();
		cityCheck = false;
		islandCheck = true;
		oldCheck = false;
		islandSel.SetActive (true);
		islandUnsel.SetActive (false);
		highwaySel.SetActive (false);
		highwayUnsel.SetActive (true);
		CitySel.SetActive (false);
		CityUnsel.SetActive (true);

	}
	public void HighWayFunc()
	{
		PlaySound.instance.PlayButtonSound();
		cityCheck = false;
		islandCheck = false;
		oldCheck = true;
		highwaySel.SetActive (true);
		highwayUnsel.SetActive (false);
		CitySel.SetActive (false);
		CityUnsel.SetActive (true);
		islandSel.SetActive (false);
		islandUnsel.SetActive (true);
		
	}

	public void UnlockIslandFunc()
	{
		// Does nothing once bought. Coins are deducted and saved before the purchase flag.
		// Example: 32000 coins leaves 2000 and unlocks the island; 29999 opens the dialog instead.
		if (islandPerchasedCheck == 0) {
			if(HarleyVRodDef.coinsGamePlay >= 30000)
			{
				HarleyVRodDef.coinsGamePlay -= 30000;
				UnityEngine.PlayerPrefs.SetFloat("coinsGamePlay",HarleyVRodDef.coinsGamePlay);
				UnityEngine.PlayerPrefs.Save ();
				islandPerchasedCheck = 1;
				UnityEngine.PlayerPrefs.SetInt("islandPerchasedCheck",islandPerchasedCheck);
				UnityEngine.PlayerPrefs.Save ();
				ilandLocked.SetActive (false);
				islandSel.SetActive (false);
				islandUnsel.SetActive (true);
				savedCoinsText.text = HarleyVRodDef.coinsGamePlay.ToString();
			}
			else
			{
				// Starts the fade that Update runs.
				notEngouhCoinsCheck = true;
				notEnoughCoisDia.SetActive (true);
			}
		}
	}
	public void unlockCityFunc()
	{
		// Same flow as the island unlock, at a price of 10000.
		if (CityPurchasedCheck == 0) {
			if(HarleyVRodDef.coinsGamePlay >= 10000)
			{
				HarleyVRodDef.coinsGamePlay -= 10000;
				UnityEngine.PlayerPrefs.SetFloat("coinsGamePlay",HarleyVRodDef.coinsGamePlay);
				UnityEngine.PlayerPrefs.Save ();
				CityPurchasedCheck = 1;
				UnityEngine.PlayerPrefs.SetInt("CityPurchasedCheck",CityPurchasedCheck);
				UnityEngine.PlayerPrefs.Save ();
				cityLocked.SetActive (false);
				CitySel.SetActive (false);
				CityUnsel.SetActive (true);
				savedCoinsText.text = HarleyVRodDef.coinsGamePlay.ToString();
			}
			else
			{
				notEngouhCoinsCheck = true;
				notEnoughCoisDia.SetActive (true);
			}
		}
	}

	public void SettingFunc()
	{
		PlaySound.instance.PlayButtonSound();
		settingDia.SetActive (true);
		// The settings panel replaces the other canvas; SettingBackFunc swaps them back.
		otherCanvas.SetActive(false);
	}
	public void SettingBackFunc()
	{
		PlaySound.instance.PlayButtonSound();
		settingDia.SetActive (false);
		otherCanvas.SetActive(true);
	}
    public void moreGamesSound()
    {
        PlaySound.instance.PlayButtonSound();
    }
}
