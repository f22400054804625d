/*
 * Runs the mode menu: it starts the menu music at half volume and sends the story, endless and
 * back buttons to their scenes after a click sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Mode_Selection : MonoBehaviour {

	public AudioClip gameSound;
	public AudioClip buttonClick;
	public AudioSource audioSource;
	
	void Start () {
		
		
		// When camOnBikesMAInMAnu.SoundOn is set, this object's AudioListener is disabled before
		// the music starts.
		if(camOnBikesMAInMAnu.SoundOn){
			
			
			transform.GetComponent<AudioListener>().enabled = false;
			
		}
		
		
		audioSource = GetComponent<AudioSource> ();
		audioSource.volume = 0.5f;
		audioSource.clip = gameSound;
		audioSource.Play ();
	}

	// Update is called once per frame
	void Update () {

		// Escape behaves like the Back button and returns to vehicle selection.
		if (Input.GetKeyDown (KeyCode.Escape)) {

			
			audioSource.clip = buttonClick;
			audioSource.PlayOneShot (buttonClick, 1F);
			Application.LoadLevel ("Select Vahical");
				
			}
		}
	
	public void OnClickStory(){

		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1F);
		// The level menu's scene name starts lowercase: "level Selection".
		Application.LoadLevel ("level Selection");
		
	}

	public void OnClickEndless(){

		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1F);
		Application.LoadLevel ("Level Endless");
		
	}

	public void OnClickBack(){

		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1F);
		Application.LoadLevel ("Select Vahical");
		
	}
}
