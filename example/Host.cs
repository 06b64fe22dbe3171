using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The host's part of the start, which the engine does from the scene: it builds the objects that
/// the code looks up (the SDK callback children among them), points the paths at DIR and runs frames. GameManager does the rest.
/// </summary>
public static class Host
{
	public const float FrameTime = 1f / 30;

	/// <summary>Builds the scene for the scripts in dir; the first frame starts the game.</summary>
	public static GameManager Start(string dir)
	{
		Application.dataPath = Path.GetFullPath(dir);
		Application.persistentDataPath = Path.Combine(Application.dataPath, "data");
		Application.streamingAssetsPath = Path.Combine(Application.dataPath, "StreamingAssets");
		Directory.CreateDirectory(Application.persistentDataPath);
		GameObject go = new GameObject("GameManager");
		go.AddComponent<Utils>();
		go.AddComponent<NativeNotificationManager>();
		Entry<CaltanoSDK>(go, "SdkAndroidCallbackEntry");
		Entry<CaltanoSDK>(go, "SdkIosCallbackEntry");
		Entry<R2SDK>(go, "R2SdkAndroidCallbackEntry");
		Entry<R2SDK>(go, "R2SdkIosCallbackEntry");
		Entry<HWSDK>(go, "HWSdkAndroidCallbackEntry");
		Entry<HWSDK>(go, "HWSdkIosCallbackEntry");
		return go.AddComponent<GameManager>();
	}

	/// <summary>A child that receives an SDK's native messages by method name.</summary>
	static void Entry<T>(GameObject parent, string name) where T : Component
	{
		GameObject entry = new GameObject(name);
		entry.transform.SetParent(parent.transform, false);
		entry.AddComponent<T>();
	}

	public static int Main(string[] args)
	{
		if (args.Length < 1)
		{
			Console.Error.WriteLine("usage: example DIR [SECONDS]");
			return 2;
		}
		float seconds = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 5;
		Start(args[0]);
		Engine.Run(seconds, FrameTime);
		Engine.Reset();
		return 0;
	}
}
