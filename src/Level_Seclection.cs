/*
 * Drives the level menu. On start it plays the menu music, reads each of six levels' saved star
 * value from PlayerPrefs, shows one matching star object and unlocks the next level. Each button
 * handler plays the click sound and then loads its scene by name. Escape returns to mode selection
 * outside the main menu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level_Seclection : MonoBehaviour {

	public GameObject L1Star1;
	public GameObject L1Star2;
	public GameObject L1Star3;
	public GameObject L2Star1;
	public GameObject L2Star2;
	public GameObject L2Star3;
	public GameObject L3Star1;
	public GameObject L3Star2;
	public GameObject L3Star3;
	public GameObject L4Star1;
	public GameObject L4Star2;
	public GameObject L4Star3;
	public GameObject L5Star1;
	public GameObject L5Star2;
	public GameObject L5Star3;
	public GameObject L6Star1;
	public GameObject L6Star2;
	public GameObject L6Star3;

	public GameObject camera2;

	public GameObject locklevel2;
	public GameObject locklevel3;
	public GameObject locklevel4;
	public GameObject locklevel5;
	public GameObject locklevel6;

	public AudioClip gameSound;
	public AudioClip buttonClick;
	public AudioSource audioSource;
	
	void Start () {
		
		
		// When camOnBikesMAInMAnu.SoundOn is set, this object's AudioListener is disabled; the
		// music below still starts either way.
		if(camOnBikesMAInMAnu.SoundOn){
			
			
			transform.GetComponent<AudioListener>().enabled = false;
			
		}
		
		
		// Volume 0.5 also scales the later PlayOneShot clicks, whose own scale of 1 multiplies it.
		audioSource = GetComponent<AudioSource> ();
		audioSource.volume = 0.5f;
		audioSource.clip = gameSound;
		audioSource.Play ();

	

     	// camera2 is optional; when it is unassigned it is skipped.
     	if(camera2){
			camera2.SetActive(true);
		}

//		Level 1	

	
		
		//				Star 3
		if(PlayerPrefs.GetInt("level1Stars") == 1){
				
	
			// Saved values map in reverse: 1 shows L1Star3, 2 shows L1Star2, 3 shows L1Star1. A
			// missing key reads 0, so no star shows and level 2 stays locked. This null check also
			// guards the unlock, so an unassigned star object keeps the lock on.
			if(L1Star3){
				
				locklevel2.SetActive(false);
							
				L1Star3.SetActive(true);
			}
		}
				
				
		//			Star 2
		else if (PlayerPrefs.GetInt ("level1Stars") == 2) {
   
  

			if(L1Star2){
				
				locklevel2.SetActive(false);
							
				L1Star2.SetActive (true);      
			}
				}
				
		//			Star 1
	    	else if (PlayerPrefs.GetInt ("level1Stars") == 3) {
   
     
		           
		           if(L1Star1){
				 
				      locklevel2.SetActive(false);
							
				      L1Star1.SetActive (true);           	
			}
		         }
				
				
				
				
	


//		Level 2

    	if (PlayerPrefs.GetInt ("level2Stars") == 1) {
		         //   		Star 3

	
					if(L2Star3){

					   // Same mapping and guard for level 2; a value from 1 to 3 unlocks level 3.
					   locklevel3.SetActive(false);
					
					   L2Star3.SetActive (true);
				   }
		}
		else if (PlayerPrefs.GetInt ("level2Stars") == 2) {
			         //		Star 2
		
				
					if(L2Star2){

					   locklevel3.SetActive(false);
					
					   L2Star2.SetActive (true);
     			    } 
		}
		else if (PlayerPrefs.GetInt ("level2Stars") == 3) {
			         //		Star 1
		
				
			
			         if(L2Star1){

					locklevel3.SetActive(false);
					
					L2Star1.SetActive (true);
					}
		}
		
		
			
		if (PlayerPrefs.GetInt ("level3Stars") == 1) {
			         //		Star 3

					if(L3Star3){
		          
					// Level 3 gates level 4 the same way.
					locklevel4.SetActive(false);
					
					L3Star3.SetActive (true);
			        }
		} else if (PlayerPrefs.GetInt ("level3Stars") == 2) {
			
			         //		Star 2
		
				   
					if(L3Star2){

					locklevel4.SetActive(false);
					
					L3Star2.SetActive (true);
			            }
		} 
		else if (PlayerPrefs.GetInt ("level3Stars") == 3) {
			         //		Star 1
		
			
			
			        if(L3Star1){

					locklevel4.SetActive(false);
					
					L3Star1.SetActive (true);
					}
		}


			
			
		if(PlayerPrefs.GetInt("level4Stars") == 1){
			         //		Star 3

					if(L4Star3){
			
		                   // Level 4 shows its star and unlocks level 5 by the same mapping.
		                   L4Star3.SetActive(true);
		                   locklevel5.SetActive(false);
                          }
		}
		else if(PlayerPrefs.GetInt("level4Stars") == 2){
			
			         //		Star 2

					if(L4Star2){
			
		                  L4Star2.SetActive(true);
		                  locklevel5.SetActive(false);
		                  }
		 }
		else if(PlayerPrefs.GetInt("level4Stars") == 3){
			
			         //		Star 1

			        if(L4Star1){

		            L4Star1.SetActive(true);
		            locklevel5.SetActive(false);
		            }
		}




     	if (PlayerPrefs.GetInt ("level5Stars") == 1 ) {
			        //		Star 3

					if(L5Star3){

					// Level 5 unlocks level 6.
					locklevel6.SetActive(false);
					
					L5Star3.SetActive (true);
			        }
		}
		else if (PlayerPrefs.GetInt ("level5Stars") == 2) {
			
			         //		Star 2

					if(L5Star2){
					
					locklevel6.SetActive(false);
					
					L5Star2.SetActive (true);
			        }
		} 
		else if (PlayerPrefs.GetInt ("level5Stars") == 3) {
			
			        //		Star 1


			        if(L5Star1){

					locklevel6.SetActive(false);
					
					L5Star1.SetActive (true);
					}
		}



     	if (PlayerPrefs.GetInt ("level6Stars") == 1) {
			      //		Star 3


					if(L6Star3){

					// Level 6 only shows its star; it has no lock after it to lift.
					L6Star3.SetActive (true);
			        }
		}
		else if (PlayerPrefs.GetInt ("level6Stars") == 2) {
			      //		Star 2

					if(L6Star2){
					
					L6Star2.SetActive (true);
			    }
		} 
		else if (PlayerPrefs.GetInt ("level6Stars") == 3) {
			     //		Star 1


			        if(L6Star1){
			
					L6Star1.SetActive (true);
					}
		}
		
	}

	
	// Update is called once per frame
	void Update () {
	
		// Escape loads "Mode Selection" unless the loaded scene is named exactly "Main Manu".
		if (!(Application.loadedLevelName == "Main Manu")) {
			
			if(Input.GetKeyDown (KeyCode.Escape)){
				
				
				audioSource.clip = buttonClick;
				audioSource.PlayOneShot (buttonClick, 1F);
				Application.LoadLevel("Mode Selection");
				
			}
		}
	}
	
	/// <summary>
	/// Each level button plays the click as a one-shot and then loads the scene named after its
	/// level, "Level 1" to "Level 6".
	/// </summary>
	public void OnClickLevel1(){
		
		
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1F);
		Application.LoadLevel("Level 1");

	}
	public void OnClickLevel2(){

		
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1F);

		Application.LoadLevel("Level 2");

	}
	public void OnClickLevel3(){

		
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1F);
		
		Application.LoadLevel("Level 3");
	
	}
	public void OnClickLevel4(){

		
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1F);

		Application.LoadLevel("Level 4");
	
	}
	public void OnClickLevel5(){
	
		
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1F);
		
		Application.LoadLevel("Level 5");

	}
	
	/// <summary>
	/// Plays the click and closes the application; in the editor Application.Quit has no effect.
	/// </summary>
	public void OnClickQuit(){
		
		
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1F);
		
		Application.Quit();
		
	}

	public void OnClickLevel6(){
		
	
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1F);
		
		Application.LoadLevel("Level 6");
		
	}


	/// <summary>
	/// Start leads to vehicle selection, Endless to the endless level and Back to mode selection,
	/// each after the same click.
	/// </summary>
	public void OnClickStart(){
		
		
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1F);

		Application.LoadLevel("Select Vahical");
	
	}

	public void OnClickEndless(){
		
		
		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1F);
		
		Application.LoadLevel("Level Endless");
		
	}
	

	public void OnClickBack(){


		audioSource.clip = buttonClick;
		audioSource.PlayOneShot (buttonClick, 1F);

		Application.LoadLevel("Mode Selection");
		
	}
}
