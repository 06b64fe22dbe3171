using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays a clip through the AudioSource under it, in its category: the source's volume is
/// volume x the category's volume x MainVoice, a category switched off mutes it, and a fadeTime
/// fades it in on Play and out on Stop.
/// </summary>
public class AudioSourceAgent : MonoBehaviour
{
	public enum PlayMode
	{
		Once, Loop
	}

	internal static readonly List<AudioSourceAgent> agents = new List<AudioSourceAgent>();

	public bool playOnEnable;
	public AudioManager.AudioType audioType;
	public PlayMode mode;
	public float fadeTime;
	public AudioClip clip;
	public float volume = 1;

	float fade = 1;
	float fadeSpeed;

	public AudioSource AudioSource
	{
		get
		{
			AudioSource source = GetComponent<AudioSource>();
			return source != null ? source : gameObject.AddComponent<AudioSource>();
		}
	}

	void OnEnable()
	{
		if (!agents.Contains(this))
		{
			agents.Add(this);
		}
		if (playOnEnable)
		{
			Play();
		}
	}

	public void OnDestroy()
	{
		agents.Remove(this);
	}

	public void Play()
	{
		if (!agents.Contains(this))
		{
			agents.Add(this);
		}
		AudioSource source = AudioSource;
		source.clip = clip;
		source.loop = mode == PlayMode.Loop;
		fade = fadeTime > 0 ? 0 : 1;
		fadeSpeed = fadeTime > 0 ? 1 / fadeTime : 0;
		source.mute = AudioManager.current != null && !AudioManager.current.IsOn(audioType);
		ApplyVolume();
		source.Play();
	}

	public void Stop()
	{
		if (fadeTime > 0 && AudioSource.isPlaying)
		{
			fadeSpeed = -1 / fadeTime;
		}
		else
		{
			AudioSource.Stop();
		}
	}

	/// <summary>A category switched off mutes its agents; switched on, they sound again.</summary>
	public void OnSwitchChanged(AudioManager.AudioType type, bool on)
	{
		if (type == audioType)
		{
			AudioSource.mute = !on;
		}
	}

	internal void ApplyVolume()
	{
		float category = AudioManager.current == null ? 1 : AudioManager.current.Volume(audioType);
		AudioSource.volume = volume * category * fade;
	}

	/// <summary>Runs the fade; the source's volume follows volume each frame.</summary>
	void Update()
	{
		if (fadeSpeed != 0)
		{
			fade = Mathf.Clamp01(fade + fadeSpeed * Time.deltaTime);
			if (fade == 1 || fade == 0)
			{
				if (fade == 0)
				{
					AudioSource.Stop();
				}
				fadeSpeed = 0;
			}
		}
		ApplyVolume();
	}
}
