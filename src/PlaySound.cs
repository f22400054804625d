using UnityEngine;

/// <summary>
/// Shared button and effect sounds of the endless rider; the instance is set in Awake.
/// </summary>
public class PlaySound : MonoBehaviour 
{
	public static PlaySound instance;
	public AudioSource audioSource;
	public AudioClip buttonSound;
	public AudioClip laserFire;
	public AudioClip laserImpact;
	public AudioClip whoosh;

	void Awake ()
	{
		instance = this;
		audioSource = GetComponent<AudioSource> ();
	}

	public void PlayButtonSound ()
	{
		audioSource.PlayOneShot (buttonSound, 1f);
	}
	public void laser_fire_sound ()
	{
		audioSource.PlayOneShot (laserFire, 1f);
	}
	public void laser_impact_sound ()
	{
		audioSource.PlayOneShot (laserImpact, 1f);
	}
	public void play_whoosh_sound ()
	{
		audioSource.PlayOneShot (whoosh, 1f);
	}
}
