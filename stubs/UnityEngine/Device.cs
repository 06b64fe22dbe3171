// Engine stand-in: the device and the store (PlayerPrefs kept for the run, SystemInfo, Handheld
// and Application.OpenURL doing nothing, Random, Resources).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for the life of the process, unlike Unity, which keeps
		/// PlayerPrefs on disk between runs.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }

		public static int GetInt(string key, int defaultValue = 0)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			object v;
			return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}
	}

	public enum NetworkReachability
	{
		NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork
	}

	public enum SystemLanguage
	{
		Chinese = 6, English = 10, French = 14, German = 15, Japanese = 22, Korean = 23, Unknown = 42
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier = Guid.NewGuid().ToString("N");
		public static string deviceModel = "PC";
		public static string operatingSystem = System.Runtime.InteropServices.RuntimeInformation.OSDescription;
	}

	public static class Handheld
	{
		/// <summary>
		/// This does nothing here, where Unity vibrates the device.
		/// </summary>
		public static void Vibrate()
		{
		}
	}

	public static partial class Application
	{
		public static string identifier = "com.example.game";
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		/// <summary>
		/// This does nothing here, where Unity opens the URL.
		/// </summary>
		public static void OpenURL(string url)
		{
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}

		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}
	}

	public static class Resources
	{
		public static void UnloadUnusedAssets()
		{
		}
	}
}
