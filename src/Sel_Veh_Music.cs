using UnityEngine;
using UnityEngine.UI;



public class Sel_Veh_Music : MonoBehaviour {

	public AudioClip gameSound;
	public AudioSource audioSource;

	// Use this for initialization
	void Start () {

		// Lowered before the clip is assigned and started, so it never plays at full volume.
		audioSource.volume=0.3f;
		
		audioSource.clip=gameSound;
		audioSource.Play();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
