/*
 * One scene object registers itself as the static Manager in Awake. The static helpers play its
 * clips through its one AudioSource at the saved sound volume, so they need Awake to have run
 * first.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public static AudioManager Manager;

	public AudioSource Source;

	public AudioClip MenuBongoTry;

	public AudioClip MenuForward;

	public AudioClip MenuBack;

	public AudioClip ShopUpgrade;

	public AudioClip AmbientStreet;

	public AudioClip DistanceAchieved;

	private void Awake()
	{
		AudioManager.Manager = this;
	}

	public void PlaySound(AudioClip clip)
	{
		// The volume is read on each call, so a changed sound option applies from the next sound
		// on.
		this.Source.volume = GameData.OptionSoundVolume;
		this.Source.PlayOneShot(clip, 1f);
	}

	public static void PlayMenuForward()
	{
		AudioManager.Manager.PlaySound(AudioManager.Manager.MenuForward);
	}

	public static void PlayMenuBack()
	{
		AudioManager.Manager.PlaySound(AudioManager.Manager.MenuBack);
	}

	public static void PlayShopUpgrade()
	{
		AudioManager.Manager.PlaySound(AudioManager.Manager.ShopUpgrade);
	}

	public static void PlayDistanceAchieved()
	{
		AudioManager.Manager.PlaySound(AudioManager.Manager.DistanceAchieved);
	}

	// The street noise behind the menus, looping.
	public static void PlayAmbientStreet()
	{
		// Uses the same source as the one-shot sounds.
		AudioSource source = AudioManager.Manager.Source;
		source.clip = AudioManager.Manager.AmbientStreet;
		source.loop = true;
		source.volume = GameData.OptionSoundVolume;
		source.Play();
	}
}
