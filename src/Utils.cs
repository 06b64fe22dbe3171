using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The game's helpers for Lua and C#: all static but GetLuaTable. It sits on the GameManager object.
/// </summary>
public class Utils : MonoBehaviour
{
	static List<string> maskWords;

	/// <summary>The writable data root that the *Path methods build on, ending in a separator.</summary>
	public static string DataPath
	{
		get { return Application.persistentDataPath + "/"; }
	}

	public static bool NetAvailable
	{
		get { return Application.internetReachability != NetworkReachability.NotReachable; }
	}

	public static bool IsWifi
	{
		get { return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork; }
	}

	/// <summary>Logged in: the server has given a user id.</summary>
	public static bool isLogin
	{
		get { return !string.IsNullOrEmpty(Const.userid); }
	}

	/// <summary>In the main game: an actor has been chosen.</summary>
	public static bool isMain
	{
		get { return !string.IsNullOrEmpty(Const.actorid); }
	}

	/// <summary>In a fight: a fight stage is shown.</summary>
	public static bool isFight
	{
		get { return GameObject.Find("FightStage") != null; }
	}

	public static string platform
	{
		get { return Application.platform.ToString(); }
	}

	public static bool isMobilePlatform
	{
		get { return Application.isMobilePlatform; }
	}

	public static string operatingSystem
	{
		get { return SystemInfo.operatingSystem; }
	}

	public static string deviceUniqueIdentifier
	{
		get { return SystemInfo.deviceUniqueIdentifier; }
	}

	public static string deviceModel
	{
		get { return SystemInfo.deviceModel; }
	}

	public static string systemLanguage
	{
		get { return Application.systemLanguage.ToString(); }
	}

	static double Number(object o)
	{
		double d;
		if (o is string && double.TryParse((string)o, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
		{
			return d;
		}
		if (o is IConvertible && !(o is string))
		{
			return Convert.ToDouble(o, CultureInfo.InvariantCulture);
		}
		return 0;
	}

	/// <summary>A number or numeric string as an int; nil or anything else gives 0.</summary>
	public static int Int(object o)
	{
		return (int)Number(o);
	}

	public static float Float(object o)
	{
		return (float)Number(o);
	}

	public static long Long(object o)
	{
		return (long)Number(o);
	}

	public static float Random(float min, float max)
	{
		return UnityEngine.Random.Range(min, max);
	}

	public static int Random(int min, int max)
	{
		return UnityEngine.Random.Range(min, max);
	}

	/// <summary>The id part of a prefixed id: what follows the last '_'.</summary>
	public static string Uid(string uid)
	{
		return uid.Substring(uid.LastIndexOf('_') + 1);
	}

	/// <summary>Milliseconds since 1970 (UTC).</summary>
	public static long GetTime()
	{
		return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}

	public static int GetMillisecond()
	{
		return DateTime.Now.Millisecond;
	}

	/// <summary>The child (or descendant, by a path "a/b") of that name, else null.</summary>
	public static GameObject Child(Transform parent, string name)
	{
		Transform t = parent.Find(name);
		return t == null ? null : t.gameObject;
	}

	public static GameObject Child(GameObject parent, string name)
	{
		return Child(parent.transform, name);
	}

	/// <summary>The sibling of that name, else null.</summary>
	public static GameObject Peer(Transform go, string name)
	{
		return go.parent == null ? null : Child(go.parent, name);
	}

	public static GameObject Peer(GameObject go, string name)
	{
		return Peer(go.transform, name);
	}

	public static void ClearChild(Transform parent)
	{
		foreach (Transform child in parent)
		{
			Destroy(child.gameObject);
		}
	}

	public static void ChangeLayer(Transform t, int layer)
	{
		t.gameObject.layer = layer;
		foreach (Transform child in t)
		{
			ChangeLayer(child, layer);
		}
	}

	/// <summary>Adds the component whose class is className (in the namespace ns, which may be
	/// empty) and returns it.</summary>
	public static Component AddComponent(GameObject go, string ns, string className)
	{
		string fullName = string.IsNullOrEmpty(ns) ? className : ns + "." + className;
		foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
		{
			Type t = a.GetType(fullName) ?? a.GetType(className);
			if (t != null && typeof(Component).IsAssignableFrom(t))
			{
				return go.AddComponent(t);
			}
		}
		Debug.LogError("AddComponent: no component class " + fullName);
		return null;
	}

	public static GameObject LoadAsset(AssetBundle bundle, string name)
	{
		return bundle.LoadAsset<GameObject>(name);
	}

	public static void Vibrate()
	{
		Handheld.Vibrate();
	}

	public static void GotoMarket()
	{
		Application.OpenURL(Application.platform == RuntimePlatform.IPhonePlayer ? "itms-apps://itunes.apple.com/app/" + Application.identifier : "market://details?id=" + Application.identifier);
	}

	public static void ClearMemory()
	{
		Resources.UnloadUnusedAssets();
		GC.Collect();
	}

	/// <summary>Managed memory in use, in megabytes.</summary>
	public static int MemSize()
	{
		return (int)(GC.GetTotalMemory(false) / (1024 * 1024));
	}

	public static string Encode(string s)
	{
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
	}

	public static string Decode(string s)
	{
		return Encoding.UTF8.GetString(Convert.FromBase64String(s));
	}

	static byte[] Gzip(byte[] data)
	{
		MemoryStream ms = new MemoryStream();
		using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
		{
			gz.Write(data, 0, data.Length);
		}
		return ms.ToArray();
	}

	static byte[] Gunzip(byte[] data)
	{
		MemoryStream ms = new MemoryStream();
		using (GZipStream gz = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
		{
			gz.CopyTo(ms);
		}
		return ms.ToArray();
	}

	/// <summary>The text gzipped, in Base64.</summary>
	public static string Compress(string s)
	{
		return Convert.ToBase64String(Gzip(Encoding.UTF8.GetBytes(s)));
	}

	public static string Decompress(string s)
	{
		return Encoding.UTF8.GetString(Gunzip(Convert.FromBase64String(s)));
	}

	public static void CompressFile(string src, string dst)
	{
		File.WriteAllBytes(dst, Gzip(File.ReadAllBytes(src)));
	}

	public static string DecompressFile(string path)
	{
		return Encoding.UTF8.GetString(Gunzip(File.ReadAllBytes(path)));
	}

	static string Hex(byte[] hash)
	{
		StringBuilder sb = new StringBuilder();
		foreach (byte b in hash)
		{
			sb.Append(b.ToString("x2"));
		}
		return sb.ToString();
	}

	public static string HashToMD5Hex(string s)
	{
		return Hex(MD5.HashData(Encoding.UTF8.GetBytes(s)));
	}

	public static string md5(string s)
	{
		return HashToMD5Hex(s);
	}

	public static string md5file(string path)
	{
		return Hex(MD5.HashData(File.ReadAllBytes(path)));
	}

	public static bool IsNumeric(string s)
	{
		double d;
		return s != null && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
	}

	/// <summary>Only digits.</summary>
	public static bool IsNumber(string s)
	{
		return !string.IsNullOrEmpty(s) && Regex.IsMatch(s, "^[0-9]+$");
	}

	public static bool IsEmail(string s)
	{
		return s != null && Regex.IsMatch(s, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
	}

	/// <summary>True for a code unit that is not plain text: a surrogate half (emoji) or a control.</summary>
	public static bool IsEmojiCharacter(char c)
	{
		return !(c == 0x0 || c == 0x9 || c == 0xA || c == 0xD || (c >= 0x20 && c <= 0xD7FF) || (c >= 0xE000 && c <= 0xFFFD));
	}

	/// <summary>The string's characters, one a cell.</summary>
	public static string[] String2Array(string s)
	{
		List<string> chars = new List<string>();
		TextElementEnumerator e = StringInfo.GetTextElementEnumerator(s);
		while (e.MoveNext())
		{
			chars.Add(e.GetTextElement());
		}
		return chars.ToArray();
	}

	public static string StringFormat(string format, params object[] args)
	{
		return string.Format(CultureInfo.InvariantCulture, format, args);
	}

	public static string StringReplace(string s, string oldValue, string newValue)
	{
		return s.Replace(oldValue, newValue);
	}

	/// <summary>Seconds as hh:mm:ss.</summary>
	public static string GetTimeFormat(int seconds)
	{
		return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
	}

	public static string GetKey(string key)
	{
		return Const.AppPrefix + key;
	}

	public static int GetInt(string key)
	{
		return PlayerPrefs.GetInt(GetKey(key));
	}

	public static bool HasKey(string key)
	{
		return PlayerPrefs.HasKey(GetKey(key));
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(GetKey(key), value);
	}

	public static string GetString(string key)
	{
		return PlayerPrefs.GetString(GetKey(key));
	}

	public static void SetString(string key, string value)
	{
		PlayerPrefs.SetString(GetKey(key), value);
	}

	public static void RemoveData(string key)
	{
		PlayerPrefs.DeleteKey(GetKey(key));
	}

	/// <summary>Writes each field of the global Lua table of that dotted name to the game log.</summary>
	public void GetLuaTable(string name)
	{
		object[] fields = fruit.gameManager.uluaMgr.DoString("local t = " + name + " local s = {} for k, v in pairs(t or {}) do s[#s + 1] = tostring(k) .. '=' .. tostring(v) end table.sort(s) return table.concat(s, ' ')");
		LogUtil.GetInstance().WriteGame(name + ": " + (fields == null || fields.Length == 0 ? "" : fields[0]));
	}

	/// <summary>The streaming assets folder, which ships inside the app.</summary>
	public static string AppContentPath()
	{
		return Application.streamingAssetsPath + "/";
	}

	/// <summary>Where downloaded asset bundles are kept.</summary>
	public static string AppAssetBundlePath()
	{
		return DataPath + Const.AssetDirname + "/";
	}

	/// <summary>The prefix that turns an absolute path into a WWW URL.</summary>
	public static string platformPathHead()
	{
		return "file://";
	}

	/// <summary>The folder of the Lua scripts, ending in a separator.</summary>
	public static string LuaPath()
	{
		return Application.dataPath + "/";
	}

	/// <summary>The full path of one script; ".lua" is added when the name has no extension.</summary>
	public static string LuaPath(string name)
	{
		return LuaPath() + (Path.HasExtension(name) ? name : name + ".lua");
	}

	/// <summary>The path of a script in the package that ships with the app.</summary>
	public static string LuaPathPackage(string name)
	{
		return AppContentPath() + "lua/" + name;
	}

	public static string LogPath()
	{
		return DataPath + "log/";
	}

	public static string RecPath()
	{
		return DataPath + "rec/";
	}

	public static string ImagePath()
	{
		return DataPath + "image/";
	}

	public static string ConfigPath()
	{
		return DataPath + "config/";
	}

	public static string VoicePath()
	{
		return DataPath + "voice/";
	}

	/// <summary>The file's text, or null when there is no such file.</summary>
	public static string GetFileText(string path)
	{
		return File.Exists(path) ? File.ReadAllText(path) : null;
	}

	public static bool Exists(string path)
	{
		return File.Exists(path) || Directory.Exists(path);
	}

	public static void CreateDirectory(string path)
	{
		Directory.CreateDirectory(path);
	}

	public static string[] GetFiles(string dir)
	{
		return Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
	}

	public static int GetFilesNum(string dir)
	{
		return GetFiles(dir).Length;
	}

	public static string FileTimeString(string path)
	{
		return File.GetLastWriteTime(path).ToString("yyyy-MM-dd HH:mm:ss");
	}

	/// <summary>The file's last write time in seconds since 1970.</summary>
	public static double FileTimeInt(string path)
	{
		return new DateTimeOffset(File.GetLastWriteTimeUtc(path)).ToUnixTimeMilliseconds() / 1000.0;
	}

	public static int FileSize(string path)
	{
		return (int)new FileInfo(path).Length;
	}

	public static void Log(string s)
	{
		Debug.Log(s);
	}

	public static void LogWarning(string s)
	{
		Debug.LogWarning(s);
	}

	public static void LogError(string s)
	{
		Debug.LogError(s);
	}

	/// <summary>Calls the Lua function with the bytes.</summary>
	public static void PushBufferToLua(LuaFunction func, byte[] buffer)
	{
		func.Call(buffer);
	}

	/// <summary>Bit n of the flags, 0 or 1.</summary>
	public static byte get_sflag(byte flags, byte n)
	{
		return (byte)((flags >> n) & 1);
	}

	public static int get_int_sflag(int flags, int n)
	{
		return (flags >> n) & 1;
	}

	/// <summary>The flags with bit n set.</summary>
	public static int set_int_sflag(int flags, int n)
	{
		return flags | (1 << n);
	}

	public static byte byteAndOp(byte a, byte b)
	{
		return (byte)(a & b);
	}

	public static int IntAndOp(int a, int b)
	{
		return a & b;
	}

	public static bool IsPointerOverUIObject(string name)
	{
		EventSystem events = EventSystem.current;
		return events != null && events.IsPointerOverGameObject();
	}

	public static int GetCharacterWidth(UnityEngine.UI.Text text)
	{
		return (int)text.preferredWidth;
	}

	public static Vector2 ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam)
	{
		Vector2 local;
		RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local);
		return local;
	}

	public static float GetPreferredSize(RectTransform rect, int axis)
	{
		return UnityEngine.UI.LayoutUtility.GetPreferredSize(rect, axis);
	}

	/// <summary>Calls the Lua function of that dotted name with three arguments; gives its first result.</summary>
	public static object ExcuteLuaFunction(string name, object a, object b, object c)
	{
		object[] results = LuaFun.Call(name, a, b, c);
		return results == null || results.Length == 0 ? null : results[0];
	}

	/// <summary>A 44-byte WAV (PCM) header with no data yet.</summary>
	public static byte[] CreateWaveHead(short channels, int sampleRate, short bits)
	{
		MemoryStream ms = new MemoryStream();
		BinaryWriter w = new BinaryWriter(ms);
		w.Write(Encoding.ASCII.GetBytes("RIFF"));
		w.Write(36);
		w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
		w.Write(16);
		w.Write((short)1);
		w.Write(channels);
		w.Write(sampleRate);
		w.Write(sampleRate * channels * bits / 8);
		w.Write((short)(channels * bits / 8));
		w.Write(bits);
		w.Write(Encoding.ASCII.GetBytes("data"));
		w.Write(0);
		return ms.ToArray();
	}

	/// <summary>An AudioClip from 16-bit PCM: after a WAV header its channels and rate, else mono 8000 Hz.</summary>
	public static AudioClip CreateAudioClipByPcm(byte[] pcm)
	{
		int channels = 1, rate = 8000, start = 0;
		if (pcm.Length >= 44 && Encoding.ASCII.GetString(pcm, 0, 4) == "RIFF")
		{
			channels = BitConverter.ToInt16(pcm, 22);
			rate = BitConverter.ToInt32(pcm, 24);
			start = 44;
		}
		float[] samples = new float[(pcm.Length - start) / 2];
		for (int i = 0; i < samples.Length; i++)
		{
			samples[i] = BitConverter.ToInt16(pcm, start + i * 2) / 32768f;
		}
		AudioClip clip = AudioClip.Create("pcm", samples.Length / channels, channels, rate, false);
		clip.SetData(samples, 0);
		return clip;
	}

	/// <summary>Loads the masked words, one a line, from data/maskword.txt beside the game.</summary>
	public static void MaskWordInit()
	{
		maskWords = new List<string>();
		foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "data", "maskword.txt")))
		{
			if (line.Trim().Length > 0)
			{
				maskWords.Add(line.Trim());
			}
		}
		maskWords.Sort(delegate(string a, string b) { return b.Length.CompareTo(a.Length); });
	}

	/// <summary>The text with each masked word, in any case, replaced by as many '*'.</summary>
	public static string MaskWordProcess(string text)
	{
		if (maskWords == null)
		{
			MaskWordInit();
		}
		foreach (string word in maskWords)
		{
			text = Regex.Replace(text, Regex.Escape(word), new string('*', word.Length), RegexOptions.IgnoreCase);
		}
		return text;
	}

	public static bool MaskWordCheck(string text)
	{
		return MaskWordProcess(text) != text;
	}

	/// <summary>Logs a step of the start-up funnel, until TrackOver.</summary>
	public static void TrackLog(int step)
	{
		if (!Const.trackover)
		{
			LogUtil.GetInstance().WriteGame("track " + step);
		}
	}

	public static void TrackOver()
	{
		Const.trackover = true;
	}
}
