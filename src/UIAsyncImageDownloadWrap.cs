/*
 * Exposes UIAsyncImageDownload, a MonoBehaviour, to Lua, where SetImage and SetAsyncImage each
 * forward one string argument to the component instance. New always raises an error, GetClassType
 * returns the cached type, and __eq compares Unity objects.
 */
using System;
using LuaInterface;

public class UIAsyncImageDownloadWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIAsyncImageDownload", typeof(UIAsyncImageDownload), new LuaMethod[]
		{
			new LuaMethod("SetImage", SetImage), 
			new LuaMethod("SetAsyncImage", SetAsyncImage), 
			new LuaMethod("New", _CreateUIAsyncImageDownload), 
			new LuaMethod("GetClassType", GetClassType), 
			new LuaMethod("__eq", Lua_Eq)
		}, new LuaField[0], typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUIAsyncImageDownload(IntPtr L)
	{
		// Script cannot construct the component; New raises a Lua error instead.
		LuaDLL.luaL_error(L, "UIAsyncImageDownload class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetImage(IntPtr L)
	{
		// Requires exactly self plus one string, which is passed on unchanged.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIAsyncImageDownload obj = (UIAsyncImageDownload)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAsyncImageDownload");
		string filename = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetImage(filename);
		return 0;
	}

	/// <summary>
	/// Arguments are self and a URL string; only the loading call differs from SetImage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAsyncImage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIAsyncImageDownload obj = (UIAsyncImageDownload)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAsyncImageDownload");
		string url = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetAsyncImage(url);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Arguments that are not Unity objects become null, so such values compare equal to each
		// other and to nil.
		bool b = x == y;
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	private static Type classType = typeof(UIAsyncImageDownload);
}
