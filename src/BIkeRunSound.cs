using UnityEngine;

public class BIkeRunSound : MonoBehaviour {

	public AudioClip runBikeSound;
	public AudioSource audioSource;
	// Use this for initialization
	void Start () 
	{
		// Volume at 0.1 of full scale, set before the clip starts.
		audioSource.volume = 0.1f;
		audioSource.clip = runBikeSound;
		audioSource.Play ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
