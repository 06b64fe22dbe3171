using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Starts the game: it owns the Lua state, registers the wraps, runs main.lua and calls its Main.
/// </summary>
public class GameManager : MonoBehaviour
{
	public delegate void LuaExecute(object arg0);

	/// <summary>The height the UI is designed for; setDesignContentScale fits the screen to it.</summary>
	public const int DesignHeight = 720;

	public LuaScriptMgr uluaMgr;
	public static bool isInBackground;
	/// <summary>Called with its argument when a GameInvoke timer fires.</summary>
	public LuaExecute delayExecute;
	/// <summary>Called by the coroutine that LuaStartCoroutine starts.</summary>
	public LuaExecute luaCoroutineFunc;

	readonly Dictionary<string, Coroutine> invokes = new Dictionary<string, Coroutine>();
	readonly Queue<string> lateMessages = new Queue<string>();
	static readonly HttpClient http = new HttpClient();

	void Awake()
	{
		fruit.gameManager = this;
	}

	void Start()
	{
		uluaMgr = new LuaScriptMgr(Utils.LuaPath());
		LuaBinder.Bind(uluaMgr.lua);
		uluaMgr.DoFile("main.lua");
		uluaMgr.CallLuaFunction("Main", this);
	}

	void LateUpdate()
	{
		while (lateMessages.Count > 0)
		{
			LogUtil.GetInstance().WriteGame(lateMessages.Dequeue());
		}
	}

	void OnApplicationPause(bool paused)
	{
		isInBackground = paused;
	}

	void OnDestroy()
	{
		if (uluaMgr != null)
		{
			uluaMgr.Dispose();
			uluaMgr = null;
		}
	}

	/// <summary>Lua reports that its initialisation has finished.</summary>
	public void OnInited()
	{
		LogUtil.GetInstance().WriteGame("game inited");
	}

	/// <summary>After delay seconds, calls delayExecute(arg). A timer of the same name is replaced.</summary>
	public void GameInvoke(float delay, object arg, string name)
	{
		GameInvoke_Stop(name);
		invokes[name] = StartCoroutine(DelayExecute(delay, arg, name));
	}

	IEnumerator DelayExecute(float delay, object arg, string name)
	{
		yield return new WaitForSeconds(delay);
		invokes.Remove(name);
		if (delayExecute != null)
		{
			delayExecute(arg);
		}
	}

	public void GameInvoke_Stop(string name)
	{
		Coroutine c;
		if (name != null && invokes.TryGetValue(name, out c))
		{
			StopCoroutine(c);
			invokes.Remove(name);
		}
	}

	/// <summary>Starts a coroutine that calls luaCoroutineFunc(n) on the next frame.</summary>
	public void LuaStartCoroutine(int n)
	{
		StartCoroutine(LuaCoroutine(n));
	}

	IEnumerator LuaCoroutine(int n)
	{
		yield return null;
		if (luaCoroutineFunc != null)
		{
			luaCoroutineFunc(n);
		}
	}

	/// <summary>Posts the file at filePath to url as the form field fieldName; the answer is logged.</summary>
	public void UploadFile(string url, string filePath, string fieldName)
	{
		StartCoroutine(Upload(url, filePath, fieldName));
	}

	IEnumerator Upload(string url, string filePath, string fieldName)
	{
		Task<HttpResponseMessage> post;
		try
		{
			MultipartFormDataContent form = new MultipartFormDataContent();
			form.Add(new ByteArrayContent(File.ReadAllBytes(filePath)), fieldName, Path.GetFileName(filePath));
			post = http.PostAsync(url, form);
		}
		catch (Exception e)
		{
			LogUtil.GetInstance().WriteGame("UploadFile " + filePath + " failed: " + e.Message);
			yield break;
		}
		while (!post.IsCompleted)
		{
			yield return null;
		}
		LogUtil.GetInstance().WriteGame("UploadFile " + filePath + ": " + (post.IsFaulted ? post.Exception.GetBaseException().Message : ((int)post.Result.StatusCode).ToString()));
	}

	/// <summary>Fits the screen to the design size: a screen taller than the design is scaled down
	/// to the design height, keeping its aspect.</summary>
	public static void setDesignContentScale()
	{
		if (Screen.height > DesignHeight)
		{
			Screen.SetResolution(Screen.width * DesignHeight / Screen.height, DesignHeight, true);
		}
	}

	/// <summary>A message to the game log, written at the end of the frame.</summary>
	public void LatMessage(string msg)
	{
		lateMessages.Enqueue(msg);
	}

	/// <summary>Sets Const.fcmInit once Firebase has checked its dependencies.</summary>
	public void InitializeFirebase()
	{
		StartCoroutine(WaitFirebase(Firebase.FirebaseApp.CheckAndFixDependenciesAsync()));
	}

	IEnumerator WaitFirebase(Task<Firebase.DependencyStatus> check)
	{
		while (!check.IsCompleted)
		{
			yield return null;
		}
		Const.fcmInit = check.Status == TaskStatus.RanToCompletion && check.Result == Firebase.DependencyStatus.Available;
		LogUtil.GetInstance().WriteGame("Firebase: " + (Const.fcmInit ? "ready" : "unavailable"));
	}
}
