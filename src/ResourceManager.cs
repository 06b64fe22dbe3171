using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Loads the game's resources from asset bundles. A path "bundle/asset" names the asset in a
/// bundle, which is read from Utils.AppAssetBundlePath() when downloaded there, else from
/// Utils.AppContentPath(). m_resIndex lists the bundles that ResLoadAll loads.
/// </summary>
public class ResourceManager : MonoBehaviour
{
	/// <summary>A loaded bundle and how many loads use it.</summary>
	public class LoadedAssetBundle
	{
		public AssetBundle m_AssetBundle;
		public int m_ReferencedCount;
	}

	public static string[] m_resIndex = new string[0];

	static readonly Dictionary<string, string> resMap = new Dictionary<string, string>();
	static readonly Dictionary<string, LoadedAssetBundle> bundles = new Dictionary<string, LoadedAssetBundle>();
	static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

	/// <summary>Maps each asset of the bundles in m_resIndex to its bundle; false if one is missing.</summary>
	public static bool InitResMap()
	{
		resMap.Clear();
		bool all = true;
		foreach (string bundle in m_resIndex)
		{
			string folder = BundleFolder(bundle);
			if (folder == null)
			{
				all = false;
				continue;
			}
			foreach (string file in Directory.GetFiles(folder))
			{
				resMap[Path.GetFileNameWithoutExtension(file)] = bundle;
			}
		}
		return all;
	}

	/// <summary>Loads every bundle of m_resIndex and gives how many were found.</summary>
	public int ResLoadAll()
	{
		int count = 0;
		foreach (string bundle in m_resIndex)
		{
			if (LoadAssetBundle(bundle) != null)
			{
				count++;
			}
		}
		return count;
	}

	static string BundleFolder(string name)
	{
		foreach (string dir in new[] { Utils.AppAssetBundlePath(), Utils.AppContentPath() })
		{
			if (Directory.Exists(dir + name))
			{
				return dir + name;
			}
		}
		return null;
	}

	static AssetBundle LoadAssetBundle(string name)
	{
		LoadedAssetBundle b;
		if (!bundles.TryGetValue(name, out b))
		{
			string folder = BundleFolder(name);
			if (folder == null)
			{
				return null;
			}
			b = new LoadedAssetBundle { m_AssetBundle = AssetBundle.LoadFromFile(folder) };
			bundles[name] = b;
		}
		b.m_ReferencedCount++;
		return b.m_AssetBundle;
	}

	public static LoadedAssetBundle GetLoadedAssetBundle(string name)
	{
		LoadedAssetBundle b;
		return bundles.TryGetValue(name, out b) ? b : null;
	}

	/// <summary>One load less; the bundle is unloaded when none is left.</summary>
	public static void UnloadAssetBundle(string name)
	{
		LoadedAssetBundle b = GetLoadedAssetBundle(name);
		if (b != null && --b.m_ReferencedCount <= 0)
		{
			UnloadAssetBundleImmediately(name);
		}
	}

	public static void UnloadAssetBundleImmediately(string name)
	{
		LoadedAssetBundle b = GetLoadedAssetBundle(name);
		if (b != null)
		{
			b.m_AssetBundle.Unload(false);
			bundles.Remove(name);
		}
	}

	/// <summary>The asset at "bundle/asset", or an asset named in the res map; cached by path.</summary>
	static Object Load(string path, System.Type type)
	{
		Object asset;
		if (loaded.TryGetValue(path, out asset) && asset != null)
		{
			return asset;
		}
		string bundle = BundleOf(path);
		AssetBundle ab = string.IsNullOrEmpty(bundle) ? null : LoadAssetBundle(bundle);
		asset = ab == null ? null : ab.LoadAsset(Path.GetFileName(path), type);
		if (asset != null)
		{
			loaded[path] = asset;
		}
		else if (ab != null)
		{
			UnloadAssetBundle(bundle);
		}
		return asset;
	}

	/// <summary>The bundle of "bundle/asset", or the one the res map names for an asset.</summary>
	static string BundleOf(string path)
	{
		string bundle = Path.GetDirectoryName(path);
		string mapped;
		if (string.IsNullOrEmpty(bundle) && resMap.TryGetValue(Path.GetFileName(path), out mapped))
		{
			bundle = mapped;
		}
		return bundle;
	}

	/// <summary>A new object of the prefab at path; a prefab whose art is missing gives a blank
	/// GameObject of its name.</summary>
	public static GameObject LoadPrefab(string path)
	{
		GameObject prefab = Load(path, typeof(GameObject)) as GameObject;
		GameObject go = prefab != null ? Instantiate(prefab) : new GameObject();
		go.name = Path.GetFileName(path);
		go.SetActive(true);
		return go;
	}

	public static Sprite LoadSprite(string path)
	{
		TextAsset image = Load(path, typeof(TextAsset)) as TextAsset;
		if (image == null)
		{
			return null;
		}
		Texture2D texture = new Texture2D(1, 1);
		texture.LoadImage(image.bytes);
		Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
		sprite.name = image.name;
		return sprite;
	}

	/// <summary>A material whose shader is named by the asset's text.</summary>
	public static Material LoadMaterial(string path)
	{
		TextAsset text = Load(path, typeof(TextAsset)) as TextAsset;
		if (text == null)
		{
			return null;
		}
		Material material = new Material(Shader.Find(text.text.Trim()));
		material.name = text.name;
		return material;
	}

	public static Object LoadObject(string path)
	{
		return Load(path, typeof(TextAsset));
	}

	/// <summary>The animator controller of a character's animation, from the character's bundle.</summary>
	public static RuntimeAnimatorController LoadCharactorAnime(string character, string anime)
	{
		if (Load(character + "/" + anime, typeof(TextAsset)) == null)
		{
			return null;
		}
		RuntimeAnimatorController controller = new RuntimeAnimatorController();
		controller.name = anime;
		return controller;
	}

	public static void UnloadPrefab(string path)
	{
		UnloadObject(path);
	}

	public static void UnloadSprite(string path)
	{
		UnloadObject(path);
	}

	/// <summary>Forgets the asset and releases its bundle's load.</summary>
	public static void UnloadObject(string path)
	{
		if (loaded.Remove(path))
		{
			string bundle = BundleOf(path);
			if (!string.IsNullOrEmpty(bundle))
			{
				UnloadAssetBundle(bundle);
			}
		}
	}
}
