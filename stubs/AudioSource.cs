// Stand-in for Unity's UnityEngine.AudioSource: plays clips; there is no sound here, so what is played is printed.
using System;

namespace UnityEngine
{
	public class AudioSource : Component
	{
		public float volume = 1f;

		public AudioClip clip;

		public bool loop;

		public void Play()
		{
			Console.WriteLine("[audio] " + this.gameObject.name + " plays " + (this.clip == null ? "nothing" : this.clip.name) + (this.loop ? " looping" : string.Empty) + " at volume " + this.volume.ToString("0.##"));
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Console.WriteLine("[audio] " + this.gameObject.name + " plays " + clip.name + " at volume " + (this.volume * volumeScale).ToString("0.##"));
		}
	}
}
