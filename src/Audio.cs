/*
 * Plays sound effects and sets music and effect volumes through two scene AudioSources, found by
 * the object names "Sound" and "Music". Init must run after Content.Init, because its clips come
 * from Content's loaded sounds. It must also run before any play or sound-volume call, since those
 * use mSound without a null check.
 */
using UnityEngine;
using System.Collections.Generic;

public class Audio
{
	private static bool mInit = false;
	public static AudioSource mMusic = null;
	public static AudioSource mSound = null;
	public static List<AudioClip> mSounds = new List<AudioClip>();

	public static void Init()
	{
		mSound = GameObject.Find("Sound").GetComponent<AudioSource>();
		mMusic = GameObject.Find("Music").GetComponent<AudioSource>();
		// The sources are rebound on every call, but this guard fills the clip list only once.
		if (mInit == true)
		{
			return;
		}
		mInit = true;
		// Each clip's list position is the SoundType integer that PlayOneTime and Play use to
		// fetch it, so these adds must follow that enum's order. A missing clip is still added as
		// null, which keeps later positions in place.
		mSounds.Add(Content.GetAudio("Attach"));
		mSounds.Add(Content.GetAudio("Detach"));
		mSounds.Add(Content.GetAudio("Popup"));
		mSounds.Add(Content.GetAudio("ServiceComplete"));
		mSounds.Add(Content.GetAudio("Tap"));
		mSounds.Add(Content.GetAudio("Spray"));
		mSounds.Add(Content.GetAudio("Screw"));
	}

	public static void SetMusicVolume(float volume)
	{
		if (mMusic != null)
		{
			mMusic.volume = volume;
		}
		Player.mMusic = volume;
	}

	public static void SetSoundVolume(float volume)
	{
		Player.mSound = volume;
		mSound.volume = volume;
	}
	
	public static void PlayOneTime(SoundType type)
	{
		mSound.PlayOneShot(mSounds[(int)type]);
	}

	public static void Play(SoundType type)
	{
		// While the source is playing, the request is ignored, so a looped clip is neither
		// restarted nor replaced until Stop is called.
		if (mSound.isPlaying == true)
		{
			return;
		}
		mSound.clip = mSounds[(int)type];
		mSound.loop = true;
		mSound.Play();
	}

	public static void Stop()
	{
		mSound.loop = false;
		mSound.Stop();
	}
}
