// Stand-in for the engine's audio (there is no sound device): clips are named placeholders and
// sources record what they play.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying;
		public List<AudioClip> played = new List<AudioClip>();

		internal override void Cloned()
		{
			played = new List<AudioClip>();
		}

		public void Play()
		{
			if (!enabled || !gameObject.activeInHierarchy)
				return;
			isPlaying = true;
			played.Add(clip);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (enabled && gameObject.activeInHierarchy)
				played.Add(clip);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}
}
