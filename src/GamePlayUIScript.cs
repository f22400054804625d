/*
 * Pauses and resumes gameplay: Escape toggles between the two, PauseFunc pauses from a button, and
 * ResumeFunc undoes it. Pausing shows the banner and a video ad, sets timeScale to 0 and mutes
 * audio; resuming restores timeScale and, if MyAudioSettings.background is 1, volume.
 */
using UnityEngine;

public class GamePlayUIScript : MonoBehaviour 
{
	public GameObject pause;
	public GameObject otherDia;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
		
			if(pause.activeInHierarchy == true)
			{
	
				PlaySound.instance.PlayButtonSound();
				AdsManager.SharedObject().HideBanner();
				pause.SetActive(false);
				otherDia.SetActive(true);
				Time.timeScale=1;
				// Unlike ResumeFunc, this branch also sets volume to 0 when background is not 1.
				if(MyAudioSettings.background == 1)
				{
					AudioListener.volume = 1f;
				}
				else
				{
					AudioListener.volume = 0f;
				}
			}
			else 
			{

				PlaySound.instance.PlayButtonSound();
				AdsManager.SharedObject().ShowBanner();
				AdsManager.SharedObject().ShowUnityADS();
				pause.SetActive(true);
				otherDia.SetActive(false);
				Time.timeScale=0;
				AudioListener.volume = 0;
			}
		}
	}
	public void PauseFunc()
	{
	
			PlaySound.instance.PlayButtonSound();
		AdsManager.SharedObject().ShowBanner();
	    AdsManager.SharedObject().ShowUnityADS();
		pause.SetActive(true);
		otherDia.SetActive(false);
		Time.timeScale=0;
		AudioListener.volume = 0;
	}
	public void MenuFunc()
	{
		// timeScale carries into the next scene, so both scene-loading methods resume first;
		// otherwise the loaded level would start frozen.
		ResumeFunc();
		Application.LoadLevel ("MainMenu2");
	}
	public void RestartFunc()
	{
		ResumeFunc();
		Application.LoadLevel ("BikeRacing");
	}
	public void ResumeFunc()
	{
		PlaySound.instance.PlayButtonSound();
		AdsManager.SharedObject().HideBanner();
		pause.SetActive (false);
		Time.timeScale = 1;
		if(MyAudioSettings.background == 1)
		{
			AudioListener.volume = 1;
		}
		otherDia.SetActive(true);
	}
}
