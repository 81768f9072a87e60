using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays the game's sounds, each from Resources "Sound/" + its name, on a source of its own kept by
/// sound type, so a playing sound can be stopped by name.
/// </summary>
public class AudioManager : MonoBehaviour
{
	private static AudioManager instance;

	public static AudioManager Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject go = new GameObject("AudioManager");
				DontDestroyOnLoad(go);
				instance = go.AddComponent<AudioManager>();
			}
			return instance;
		}
	}

	private Dictionary<SoundType, Dictionary<Sound, AudioSource>> mSources = new Dictionary<SoundType, Dictionary<Sound, AudioSource>>();

	private AudioSource GetSource(Sound sound, SoundType type)
	{
		if (!mSources.ContainsKey(type))
		{
			mSources[type] = new Dictionary<Sound, AudioSource>();
		}
		AudioSource source;
		if (!mSources[type].TryGetValue(sound, out source))
		{
			source = gameObject.AddComponent<AudioSource>();
			source.clip = Resources.Load("Sound/" + sound, typeof(AudioClip)) as AudioClip;
			mSources[type][sound] = source;
		}
		return source;
	}

	/// <summary>
	/// A sound already playing starts over when fromStart is set, and otherwise plays on.
	/// </summary>
	public void PlayGameEffectsMusic(Sound sound, bool loop = false, float volume = 1f, float pitch = 1f, bool fromStart = true)
	{
		AudioSource source = GetSource(sound, SoundType.GameEffectsMusic);
		source.loop = loop;
		source.volume = volume;
		source.pitch = pitch;
		if (fromStart || !source.isPlaying)
		{
			source.Play();
		}
	}

	public void StopMusic(Sound sound, SoundType type)
	{
		if (mSources.ContainsKey(type) && mSources[type].ContainsKey(sound))
		{
			mSources[type][sound].Stop();
		}
	}

	/// <summary>
	/// Stops the looping game effects (a rush, a charge) left playing.
	/// </summary>
	public void ResetSomeSound()
	{
		if (!mSources.ContainsKey(SoundType.GameEffectsMusic))
		{
			return;
		}
		foreach (AudioSource source in mSources[SoundType.GameEffectsMusic].Values)
		{
			if (source.loop)
			{
				source.Stop();
			}
		}
	}
}
