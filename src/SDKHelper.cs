/*
 * Forwards each call to a static method of the same name on a Java class through Unity's JNI
 * bridge, after logging the method name on every platform. Off Android a call only logs and does
 * nothing else.
 */
using UnityEngine;

/// <summary>
/// The helper SDKs (Helpshift, Adjust), reached on Android through the Java class GhFunc.
/// </summary>
public static class SDKHelper
{
	static void CallJava(string method, params object[] args)
	{
		LogUtil.GetInstance().WriteGame("SDKHelper " + method);
		if (Application.platform == RuntimePlatform.Android)
		{
			using (AndroidJavaClass jc = new AndroidJavaClass("com.pririrel.ghpluslib.GhFunc"))
			{
				jc.CallStatic(method, args);
			}
		}
	}

	public static void Destroy()
	{
		CallJava("Destroy");
	}

	public static void Helpshift_Init(string apiKey, string domain, string appId)
	{
		CallJava("Helpshift_Init", apiKey, domain, appId);
	}

	public static void HelpShift_ShowFAQ()
	{
		CallJava("HelpShift_ShowFAQ");
	}

	public static void AdjustGameLevelData(string code)
	{
		CallJava("AdjustGameLevelData", code);
	}
}
