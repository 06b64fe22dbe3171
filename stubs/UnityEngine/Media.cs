// Engine stand-in: assets that hold their data and are never drawn or heard (AudioClip, Camera,
// AssetBundle reading named assets from files in a folder).
using System;
using System.IO;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		float[] data = new float[0];
		public int channels { get; private set; }
		public int frequency { get; private set; }

		public int samples
		{
			get { return channels == 0 ? 0 : data.Length / channels; }
		}

		public float length
		{
			get { return frequency == 0 ? 0 : (float)samples / frequency; }
		}

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			AudioClip clip = new AudioClip();
			clip.name = name;
			clip.channels = channels;
			clip.frequency = frequency;
			clip.data = new float[lengthSamples * channels];
			return clip;
		}

		public bool SetData(float[] values, int offsetSamples)
		{
			Array.Copy(values, 0, data, offsetSamples * channels, Math.Min(values.Length, data.Length - offsetSamples * channels));
			return true;
		}
	}

	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 5;
		public RenderTexture targetTexture;

		/// <summary>Renders into targetTexture; nothing is drawn here.</summary>
		public void Render()
		{
		}

		public static Camera main
		{
			get { return FindObjectOfType<Camera>(); }
		}
	}

	/// <summary>A bundle is a folder: each asset is a file named after it.</summary>
	public class AssetBundle : Object
	{
		internal string folder;

		public static AssetBundle LoadFromFile(string path)
		{
			if (!Directory.Exists(path))
			{
				return null;
			}
			AssetBundle bundle = new AssetBundle();
			bundle.folder = path;
			bundle.name = Path.GetFileName(path);
			return bundle;
		}

		public bool Contains(string name)
		{
			return Directory.GetFiles(folder, name + ".*").Length > 0 || File.Exists(Path.Combine(folder, name));
		}

		/// <summary>A GameObject asset is a blank object of that name (the art is not here); a
		/// TextAsset holds the file's text and bytes.</summary>
		public Object LoadAsset(string name, Type type)
		{
			if (!Contains(name))
			{
				return null;
			}
			if (type == typeof(TextAsset))
			{
				string[] files = Directory.GetFiles(folder, name + ".*");
				string file = files.Length > 0 ? files[0] : Path.Combine(folder, name);
				TextAsset text = new TextAsset();
				text.name = name;
				text.bytes = File.ReadAllBytes(file);
				text.text = File.ReadAllText(file);
				return text;
			}
			GameObject go = new GameObject(name);
			go.SetActive(false);
			return go;
		}

		public T LoadAsset<T>(string name) where T : Object
		{
			return LoadAsset(name, typeof(T)) as T;
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			Destroy(this);
		}
	}
}

namespace UnityEngine
{
	/// <summary>A speaker that keeps its play state, clip, volume and time; nothing is heard.</summary>
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool mute;
		public float time;
		bool playing;

		public bool isPlaying
		{
			get { return playing; }
		}

		public void Play()
		{
			playing = clip != null;
			time = 0;
		}

		public void Stop()
		{
			playing = false;
			time = 0;
		}

		public void Pause()
		{
			playing = false;
		}

		void Update()
		{
			if (!playing)
			{
				return;
			}
			time += Time.deltaTime;
			if (time >= clip.length)
			{
				if (loop && clip.length > 0)
				{
					time %= clip.length;
				}
				else
				{
					Stop();
				}
			}
		}
	}
}

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		internal string state;

		public bool IsName(string name)
		{
			return state == name;
		}
	}

	/// <summary>Plays states by name; nothing moves on screen, so a parameter drives nothing.</summary>
	public class Animator : Behaviour
	{
		public float speed = 1;
		string state = "";

		public void Play(string stateName)
		{
			state = stateName;
		}

		public void SetInteger(string name, int value)
		{
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
		{
			return new AnimatorStateInfo { state = state };
		}
	}
}

namespace UnityEngine
{
	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
		}

		public static RenderTexture GetTemporary(int width, int height)
		{
			return new RenderTexture(width, height, 0);
		}

		public static void ReleaseTemporary(RenderTexture texture)
		{
			Destroy(texture);
		}
	}

	/// <summary>Copies between textures through a material's shader; no pixels are drawn.</summary>
	public static class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest)
		{
		}

		public static void Blit(Texture source, RenderTexture dest, Material mat)
		{
		}

		public static void BlitMultiTap(Texture source, RenderTexture dest, Material mat, params Vector2[] offsets)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class RawImage : MaskableGraphic
	{
		public Texture texture;
	}
}
