/*
 * Counts the coins the player's trigger collider touches, destroys each one, updates the on-screen
 * count and saves both the current count and the best count in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinCollection : MonoBehaviour 
{
	public int coins = 0;
	public Text CoinsText;
	// Use this for initialization
	void Start () 
	{
		CoinsText.text = "COINS: 0";
	}

	void OnTriggerEnter(Collider other)
	{
		print ("222222222222");
		print (coins);

		if(other.gameObject.tag == "coin")
		{
			int currentMaxCoins = PlayerPrefs.GetInt("MaxCoins", 0);

			coins++;
			Destroy(other.gameObject);
			CoinsText.text ="COINS: " + coins.ToString();
			PlayerPrefs.SetInt("Coins", coins);
			// For example, with MaxCoins at 5, the sixth coin stores 6.
			if(coins > currentMaxCoins)
			{
				PlayerPrefs.SetInt("MaxCoins", coins);
			}
		}
	}

	public void playCoinSound()
	{
		if (PlayerPrefs.GetInt ("SOUND", 1) == 1) 
		{

		}
	}

}
