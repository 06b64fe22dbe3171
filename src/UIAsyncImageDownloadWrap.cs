using LuaInterface;

/// <summary>
/// Exposes UIAsyncImageDownload to Lua with two image-loading methods and no fields. MonoBehaviour
/// is named as the parent type.
/// </summary>
public class UIAsyncImageDownloadWrap
{
	public static void Register(System.IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIAsyncImageDownload", typeof(UIAsyncImageDownload), new LuaMethod[]
		{
			new LuaMethod("SetImage", (LuaInterface.LuaCSFunction)UIAsyncImageDownloadWrap.SetImage), 
			new LuaMethod("SetAsyncImage", (LuaInterface.LuaCSFunction)UIAsyncImageDownloadWrap.SetAsyncImage), 
			new LuaMethod("New", (LuaInterface.LuaCSFunction)UIAsyncImageDownloadWrap._CreateUIAsyncImageDownload), 
			new LuaMethod("GetClassType", (LuaInterface.LuaCSFunction)UIAsyncImageDownloadWrap.GetClassType), 
			new LuaMethod("__eq", (LuaInterface.LuaCSFunction)UIAsyncImageDownloadWrap.Lua_Eq)
		}, new LuaField[0], typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Instances are components, so "New" always raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUIAsyncImageDownload(System.IntPtr L)
	{
		LuaInterface.LuaDLL.luaL_error(L, "UIAsyncImageDownload class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Arguments are self and a file name string. Any other count fails the check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetImage(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIAsyncImageDownload uIAsyncImageDownload = (UIAsyncImageDownload)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAsyncImageDownload");
		string fileName = LuaScriptMgr.GetLuaString(L, 2);
		uIAsyncImageDownload.SetImage(fileName);
		return 0;
	}

	/// <summary>
	/// Same arguments as SetImage; only the loading call differs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAsyncImage(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIAsyncImageDownload uIAsyncImageDownload = (UIAsyncImageDownload)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAsyncImageDownload");
		string fileName = LuaScriptMgr.GetLuaString(L, 2);
		uIAsyncImageDownload.SetAsyncImage(fileName);
		return 0;
	}

	/// <summary>
	/// Unity equality rules apply, so a destroyed component compares equal to nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool b = x == y;
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	private static System.Type classType = typeof(UIAsyncImageDownload);
}
