using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's sounds by category (each category is also an int channel), with a switch and
/// a volume per category and a master volume. The audio objects live under AudioRoot.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public enum AudioType
	{
		Music, Effect, Voice
	}

	public delegate void SwitchChanged(AudioManager.AudioType type, bool on);

	/// <summary>Raised with the category and its new state when a switch changes.</summary>
	public static SwitchChanged OnSwitchChanged;

	internal static AudioManager current;
	static int played;

	float mainVoice = 1;
	readonly bool[] switches = { true, true, true };
	readonly float[] volumes = { 1, 1, 1 };
	readonly AudioClip[] channelClips = new AudioClip[3];
	readonly bool[] channelLoops = new bool[3];
	Transform audioRoot;

	/// <summary>The master volume, applied at once to what plays.</summary>
	public float MainVoice
	{
		get { return mainVoice; }
		set
		{
			mainVoice = value;
			Refresh();
		}
	}

	/// <summary>On or off per channel.</summary>
	public bool[] AudioSwitches
	{
		get { return switches; }
	}

	public Transform AudioRoot
	{
		get
		{
			if (audioRoot == null)
			{
				audioRoot = new GameObject("AudioRoot").transform;
				audioRoot.SetParent(transform, false);
			}
			return audioRoot;
		}
	}

	void Awake()
	{
		current = this;
	}

	public void OnDestroy()
	{
		if (current == this)
		{
			current = null;
			OnSwitchChanged = null;
		}
	}

	internal bool IsOn(AudioType type)
	{
		return switches[(int)type];
	}

	/// <summary>The volume of a category: its channel volume times MainVoice.</summary>
	internal float Volume(AudioType type)
	{
		return volumes[(int)type] * mainVoice;
	}

	/// <summary>Plays the clip last played on the channel again; gives the audio object's name.</summary>
	public string Play(int channel)
	{
		return PlayAudio((AudioType)channel, channelClips[channel], channelLoops[channel]);
	}

	public string PlayAudio(AudioType type, AudioClip clip)
	{
		return PlayAudio(type, clip, false);
	}

	/// <summary>Plays the clip in a new audio object under AudioRoot and gives its name.</summary>
	public string PlayAudio(AudioType type, AudioClip clip, bool loop)
	{
		channelClips[(int)type] = clip;
		channelLoops[(int)type] = loop;
		GameObject go = new GameObject("audio_" + type + "_" + (++played));
		go.transform.SetParent(AudioRoot, false);
		AudioSourceAgent agent = go.AddComponent<AudioSourceAgent>();
		agent.audioType = type;
		agent.clip = clip;
		agent.mode = loop ? AudioSourceAgent.PlayMode.Loop : AudioSourceAgent.PlayMode.Once;
		agent.Play();
		return go.name;
	}

	/// <summary>The clip last played on the channel.</summary>
	public AudioClip GetAudioClip(int channel)
	{
		return channelClips[channel];
	}

	public GameObject GetAudioObject(string name)
	{
		Transform t = AudioRoot.Find(name);
		return t == null ? null : t.gameObject;
	}

	public void SetAudioSwitch(AudioType type, bool on)
	{
		switches[(int)type] = on;
		foreach (AudioSourceAgent agent in AudioSourceAgent.agents.ToArray())
		{
			agent.OnSwitchChanged(type, on);
		}
		if (OnSwitchChanged != null)
		{
			OnSwitchChanged(type, on);
		}
	}

	public void SetAudioSwitch(int channel, bool on)
	{
		SetAudioSwitch((AudioType)channel, on);
	}

	public void SetChannelVolume(AudioType type, float volume)
	{
		volumes[(int)type] = volume;
		Refresh();
	}

	public void SetChannelVolume(int channel, float volume)
	{
		SetChannelVolume((AudioType)channel, volume);
	}

	void Refresh()
	{
		foreach (AudioSourceAgent agent in AudioSourceAgent.agents)
		{
			agent.ApplyVolume();
		}
	}
}
