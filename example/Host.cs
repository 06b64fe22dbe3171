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
		if (args.Length < 1 || (args[0] == "--server" && args.Length < 2))
		{
			Console.Error.WriteLine("usage: example DIR [SECONDS] | example --server PORT [ROOT]");
			return 2;
		}
		if (args[0] == "--server")
		{
			GameServer server = new GameServer(int.Parse(args[1]), args.Length > 2 ? args[2] : ".");
			server.Start();
			Console.WriteLine("stand-in server on 127.0.0.1:" + server.Port);
			System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
		}
		float seconds = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 5;
		Start(args[0]);
		Run(seconds);
		Engine.Reset();
		return 0;
	}

	/// <summary>Runs frames for that much game time, each frame no sooner than real time, as the
	/// engine does, so that network and file work started by a frame can finish.</summary>
	public static void Run(float seconds)
	{
		System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
		for (int frame = 1; frame * FrameTime <= seconds + 1e-4f; frame++)
		{
			Engine.Frame(FrameTime);
			int ahead = (int)(frame * FrameTime * 1000 - clock.ElapsedMilliseconds);
			if (ahead > 0)
			{
				System.Threading.Thread.Sleep(ahead);
			}
		}
	}
}
