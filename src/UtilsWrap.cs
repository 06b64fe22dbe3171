/*
 * Exposes the members of Utils to Lua scripts as a library table named Utils. Register passes two
 * tables to LuaScriptMgr.RegisterLib: funcs, which pairs each Lua name with a static callback, and
 * fields, which lists read-only properties. After that, each Lua call lands in one of the
 * callbacks below. Every callback follows the same pattern: it checks the number or types of the
 * Lua arguments, reads them from the stack by position starting at 1, calls the matching Utils
 * member, pushes any result and returns how many values it pushed. Overloaded members are chosen
 * at run time, either by argument count or by testing types in a fixed order.
 */
using UnityEngine;
using LuaInterface;
using System;

/// <summary>
/// Has no state beyond the two registration tables and the cached type, and every member is static.
/// Static methods are what the callback attribute used throughout requires.
/// </summary>
public class UtilsWrap
{
	/// <summary>
	/// The string in each entry is the key Lua code calls, so renaming an entry here changes the
	/// script API even if the C# method keeps its name. "New" is bound to a callback that only
	/// raises an error, and "__eq" installs the Lua equality metamethod through Lua_Eq.
	/// </summary>
	static LuaMethod[] funcs = new LuaMethod[]
	{
		new LuaMethod("Int", Int),
		new LuaMethod("Float", Float),
		new LuaMethod("Long", Long),
		new LuaMethod("Random", Random),
		new LuaMethod("Uid", Uid),
		new LuaMethod("GetTime", GetTime),
		new LuaMethod("Child", Child),
		new LuaMethod("Peer", Peer),
		new LuaMethod("Vibrate", Vibrate),
		new LuaMethod("Encode", Encode),
		new LuaMethod("Decode", Decode),
		new LuaMethod("IsNumeric", IsNumeric),
		new LuaMethod("HashToMD5Hex", HashToMD5Hex),
		new LuaMethod("md5", md5),
		new LuaMethod("md5file", md5file),
		new LuaMethod("CompressFile", CompressFile),
		new LuaMethod("DecompressFile", DecompressFile),
		new LuaMethod("Compress", Compress),
		new LuaMethod("String2Array", String2Array),
		new LuaMethod("Decompress", Decompress),
		new LuaMethod("ClearChild", ClearChild),
		new LuaMethod("GetKey", GetKey),
		new LuaMethod("GetInt", GetInt),
		new LuaMethod("HasKey", HasKey),
		new LuaMethod("SetInt", SetInt),
		new LuaMethod("GetString", GetString),
		new LuaMethod("SetString", SetString),
		new LuaMethod("RemoveData", RemoveData),
		new LuaMethod("GetLuaTable", GetLuaTable),
		new LuaMethod("ClearMemory", ClearMemory),
		new LuaMethod("IsNumber", IsNumber),
		new LuaMethod("AppContentPath", AppContentPath),
		new LuaMethod("AppAssetBundlePath", AppAssetBundlePath),
		new LuaMethod("platformPathHead", platformPathHead),
		new LuaMethod("LuaPath", LuaPath),
		new LuaMethod("LuaPathPackage", LuaPathPackage),
		new LuaMethod("LogPath", LogPath),
		new LuaMethod("RecPath", RecPath),
		new LuaMethod("ImagePath", ImagePath),
		new LuaMethod("ConfigPath", ConfigPath),
		new LuaMethod("VoicePath", VoicePath),
		new LuaMethod("GetFileText", GetFileText),
		new LuaMethod("Exists", Exists),
		new LuaMethod("CreateDirectory", CreateDirectory),
		new LuaMethod("Log", Log),
		new LuaMethod("LogWarning", LogWarning),
		new LuaMethod("LogError", LogError),
		new LuaMethod("LoadAsset", LoadAsset),
		new LuaMethod("AddComponent", AddComponent),
		new LuaMethod("PushBufferToLua", PushBufferToLua),
		new LuaMethod("get_sflag", get_sflag),
		new LuaMethod("get_int_sflag", get_int_sflag),
		new LuaMethod("set_int_sflag", set_int_sflag),
		new LuaMethod("byteAndOp", byteAndOp),
		new LuaMethod("IntAndOp", IntAndOp),
		new LuaMethod("IsPointerOverUIObject", IsPointerOverUIObject),
		new LuaMethod("GetCharacterWidth", GetCharacterWidth),
		new LuaMethod("IsEmojiCharacter", IsEmojiCharacter),
		new LuaMethod("GetTimeFormat", GetTimeFormat),
		new LuaMethod("GetMillisecond", GetMillisecond),
		new LuaMethod("StringFormat", StringFormat),
		new LuaMethod("ScreenPointToLocalPointInRectangle", ScreenPointToLocalPointInRectangle),
		new LuaMethod("GetFiles", GetFiles),
		new LuaMethod("GetFilesNum", GetFilesNum),
		new LuaMethod("FileTimeString", FileTimeString),
		new LuaMethod("FileTimeInt", FileTimeInt),
		new LuaMethod("FileSize", FileSize),
		new LuaMethod("ChangeLayer", ChangeLayer),
		new LuaMethod("GetPreferredSize", GetPreferredSize),
		new LuaMethod("ExcuteLuaFunction", ExcuteLuaFunction),
		new LuaMethod("CreateWaveHead", CreateWaveHead),
		new LuaMethod("CreateAudioClipByPcm", CreateAudioClipByPcm),
		new LuaMethod("MaskWordInit", MaskWordInit),
		new LuaMethod("MaskWordProcess", MaskWordProcess),
		new LuaMethod("MaskWordCheck", MaskWordCheck),
		new LuaMethod("TrackLog", TrackLog),
		new LuaMethod("TrackOver", TrackOver),
		new LuaMethod("GotoMarket", GotoMarket),
		new LuaMethod("MemSize", MemSize),
		new LuaMethod("StringReplace", StringReplace),
		new LuaMethod("IsEmail", IsEmail),
		new LuaMethod("New", _CreateUtils),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each entry supplies a getter and null for the setter, so Lua gets read access only. Each
	/// getter reads the Utils member again on every access rather than storing a copy here, so
	/// values such as NetAvailable or IsWifi come from Utils each time a script reads them.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("DataPath", get_DataPath, null),
		new LuaField("NetAvailable", get_NetAvailable, null),
		new LuaField("IsWifi", get_IsWifi, null),
		new LuaField("isLogin", get_isLogin, null),
		new LuaField("isMain", get_isMain, null),
		new LuaField("isFight", get_isFight, null),
		new LuaField("platform", get_platform, null),
		new LuaField("isMobilePlatform", get_isMobilePlatform, null),
		new LuaField("operatingSystem", get_operatingSystem, null),
		new LuaField("deviceUniqueIdentifier", get_deviceUniqueIdentifier, null),
		new LuaField("deviceModel", get_deviceModel, null),
		new LuaField("systemLanguage", get_systemLanguage, null),
	};

	/// <summary>
	/// Lua scripts can reach the callbacks in funcs and fields only after this has run against
	/// their Lua state L.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Registers under the Lua name "Utils", keyed to typeof(Utils), with MonoBehaviour passed
		// as the base type.
		LuaScriptMgr.RegisterLib(L, "Utils", typeof(Utils), funcs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Pushed by GetClassType so a script can obtain the System.Type of Utils, for example to pass
	/// it to other bound APIs that expect a Type.
	/// </summary>
	static Type classType = typeof(Utils);

	/// <summary>
	/// The attribute marks a static method as callable from native code, which ahead-of-time
	/// compiled Mono platforms require for methods handed to the Lua runtime as function pointers.
	/// Every callback in this class carries it. This one is bound to "New" and always raises a Lua
	/// error, so Lua code cannot construct a Utils. The trailing return 0 gives the method its
	/// required int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUtils(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Utils class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Takes no arguments and pushes the cached Type, so the call returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// The property getters ignore any stack arguments and push exactly one value each, which is
	/// why every one of them returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DataPath(IntPtr L)
	{
		LuaScriptMgr.Push(L, Utils.DataPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NetAvailable(IntPtr L)
	{
		LuaScriptMgr.Push(L, Utils.NetAvailable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsWifi(IntPtr L)
	{
		LuaScriptMgr.Push(L, Utils.IsWifi);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isLogin(IntPtr L)
	{
		LuaScriptMgr.Push(L, Utils.isLogin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isMain(IntPtr L)
	{
		LuaScriptMgr.Push(L, Utils.isMain);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isFight(IntPtr L)
	{
		LuaScriptMgr.Push(L, Utils.isFight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_platform(IntPtr L)
	{
		LuaScriptMgr.Push(L, Utils.platform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isMobilePlatform(IntPtr L)
	{
		LuaScriptMgr.Push(L, Utils.isMobilePlatform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_operatingSystem(IntPtr L)
	{
		LuaScriptMgr.Push(L, Utils.operatingSystem);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deviceUniqueIdentifier(IntPtr L)
	{
		LuaScriptMgr.Push(L, Utils.deviceUniqueIdentifier);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deviceModel(IntPtr L)
	{
		LuaScriptMgr.Push(L, Utils.deviceModel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_systemLanguage(IntPtr L)
	{
		LuaScriptMgr.Push(L, Utils.systemLanguage);
		return 1;
	}

	/// <summary>
	/// Accepts a Lua value of any type, read as a plain object by GetVarObject, and leaves all
	/// conversion to Utils.Int. Float and Long below have the same shape and differ only in the
	/// pushed result type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Int(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		System.Int32 o = Utils.Int(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Float(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		System.Single o = Utils.Float(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Long(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		System.Int64 o = Utils.Long(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Selects an overload by testing the two arguments against float first and int second. A pair
	/// that satisfies both tests therefore goes to the float overload. Any count other than 2, or
	/// types that match neither test, ends in a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Random(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Single), typeof(System.Single)))
		{
			System.Single arg0 = (float)LuaDLL.lua_tonumber(L, 1);
			System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 2);
			System.Single o = Utils.Random(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Int32), typeof(System.Int32)))
		{
			// Casting the Lua double to int drops the fraction toward zero. For example, 4.8
			// becomes 4 and -4.8 becomes -4.
			System.Int32 arg0 = (int)LuaDLL.lua_tonumber(L, 1);
			System.Int32 arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			System.Int32 o = Utils.Random(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Utils.Random");
		return 0;
	}

	/// <summary>
	/// Uid, Encode, Decode, IsNumeric, HashToMD5Hex, md5 and md5file share one shape: one string
	/// in, one value out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Uid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Utils.Uid(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The result is a 64-bit integer pushed onto the Lua stack as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Int64 o = Utils.GetTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Overloaded on the first argument: a Transform is tested before a GameObject, and either way
	/// the second argument is the string handed to Utils.Child. Both branches push a GameObject.
	/// Peer below dispatches the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Child(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Transform), typeof(System.String)))
		{
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 1);
			System.String arg1 = LuaScriptMgr.GetString(L, 2);
			UnityEngine.GameObject o = Utils.Child(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(System.String)))
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1);
			System.String arg1 = LuaScriptMgr.GetString(L, 2);
			UnityEngine.GameObject o = Utils.Child(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Utils.Child");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Peer(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Transform), typeof(System.String)))
		{
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 1);
			System.String arg1 = LuaScriptMgr.GetString(L, 2);
			UnityEngine.GameObject o = Utils.Peer(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(System.String)))
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1);
			System.String arg1 = LuaScriptMgr.GetString(L, 2);
			UnityEngine.GameObject o = Utils.Peer(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Utils.Peer");
		return 0;
	}

	/// <summary>
	/// Calls that produce no result push nothing and return 0, so the Lua caller receives no
	/// values. CompressFile, ClearChild, SetInt, SetString, RemoveData and the logging callbacks
	/// follow this rule too.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Vibrate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Utils.Vibrate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Encode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Utils.Encode(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Decode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Utils.Decode(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNumeric(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = Utils.IsNumeric(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HashToMD5Hex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Utils.HashToMD5Hex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int md5(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Utils.md5(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int md5file(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Utils.md5file(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes exactly two strings, in order, and passes them unchanged to Utils.CompressFile.
	/// DecompressFile takes one string and returns a string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompressFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		Utils.CompressFile(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DecompressFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Utils.DecompressFile(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Compress(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Utils.Compress(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// PushArray sends the whole string array as a single Lua value, so the callback still reports
	/// one result. GetFiles does the same.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int String2Array(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String[] o = Utils.String2Array(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Decompress(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Utils.Decompress(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads slot 1 through GetUnityObject with Transform as the expected type. Child and Peer
	/// instead read a raw object and test the types themselves.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearChild(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		Utils.ClearChild(arg0);
		return 0;
	}

	/// <summary>
	/// GetKey, GetInt, HasKey, GetString, SetInt, SetString and RemoveData each take a string key
	/// in slot 1. The setters also read a value from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Utils.GetKey(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 o = Utils.GetInt(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = Utils.HasKey(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The value is read as a Lua number and truncated to int before storage, so 2.5 is stored as
	/// 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		Utils.SetInt(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Utils.GetString(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		Utils.SetString(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Utils.RemoveData(arg0);
		return 0;
	}

	/// <summary>
	/// The only instance member bound here. Slot 1 holds the Utils object the method runs on, as
	/// with obj:GetLuaTable(name) in Lua, and slot 2 holds the string. That is why two arguments
	/// are required for a one-parameter method. Nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLuaTable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Utils obj = (Utils)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Utils");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.GetLuaTable(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearMemory(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Utils.ClearMemory();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNumber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = Utils.IsNumber(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The path callbacks from here to VoicePath take no arguments and push the string that Utils
	/// returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AppContentPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = Utils.AppContentPath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AppAssetBundlePath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = Utils.AppAssetBundlePath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int platformPathHead(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = Utils.platformPathHead();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Dispatches on argument count alone, without type checks. Zero arguments call the
	/// parameterless overload, one argument calls the string overload, and any other count raises a
	/// Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaPath(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			System.String o = Utils.LuaPath();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 1)
		{
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.String o = Utils.LuaPath(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Utils.LuaPath");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaPathPackage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Utils.LuaPathPackage(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = Utils.LogPath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = Utils.RecPath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ImagePath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = Utils.ImagePath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ConfigPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = Utils.ConfigPath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int VoicePath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = Utils.VoicePath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetFileText, Exists and CreateDirectory each take a single path string. Only CreateDirectory
	/// returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFileText(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Utils.GetFileText(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Exists(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = Utils.Exists(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateDirectory(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Utils.CreateDirectory(arg0);
		return 0;
	}

	/// <summary>
	/// Log, LogWarning and LogError each forward one string to the matching Utils member and return
	/// no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Log(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Utils.Log(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogWarning(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Utils.LogWarning(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogError(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Utils.LogError(arg0);
		return 0;
	}

	/// <summary>
	/// Slot 1 must hold an AssetBundle, read with that expected type, and slot 2 holds the asset
	/// name. The loaded GameObject is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAsset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.AssetBundle arg0 = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.AssetBundle));
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.GameObject o = Utils.LoadAsset(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Requires exactly three arguments: a GameObject and two strings. The Component returned by
	/// Utils.AddComponent is pushed as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddComponent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 3);
		UnityEngine.Component o = Utils.AddComponent(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads a Lua function from slot 1 and a table of numbers from slot 2, converted to a byte
	/// array by GetArrayNumber. Both go to Utils and nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PushBufferToLua(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaInterface.LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		Byte[] arg1 = LuaScriptMgr.GetArrayNumber<Byte>(L, 2);
		Utils.PushBufferToLua(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Both numbers are narrowed to byte after reading, so any fraction is dropped. byteAndOp does
	/// the same, while get_int_sflag, set_int_sflag and IntAndOp narrow to int instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sflag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Byte arg0 = (byte)LuaScriptMgr.GetNumber(L, 1);
		System.Byte arg1 = (byte)LuaScriptMgr.GetNumber(L, 2);
		System.Byte o = Utils.get_sflag(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_int_sflag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = Utils.get_int_sflag(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_int_sflag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = Utils.set_int_sflag(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int byteAndOp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Byte arg0 = (byte)LuaScriptMgr.GetNumber(L, 1);
		System.Byte arg1 = (byte)LuaScriptMgr.GetNumber(L, 2);
		System.Byte o = Utils.byteAndOp(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntAndOp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = Utils.IntAndOp(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes one string argument and pushes the boolean Utils returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPointerOverUIObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = Utils.IsPointerOverUIObject(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads a UnityEngine.UI.Text component from slot 1 and pushes the int that
	/// Utils.GetCharacterWidth computes from it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCharacterWidth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Text));
		System.Int32 o = Utils.GetCharacterWidth(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The character arrives from Lua as a number and is cast to char, so 65 is passed as 'A'. Lua
	/// callers therefore supply a character code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEmojiCharacter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Char arg0 = (char)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = Utils.IsEmojiCharacter(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The int argument is truncated from the Lua number, and the formatted string is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTimeFormat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.String o = Utils.GetTimeFormat(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMillisecond(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Int32 o = Utils.GetMillisecond();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The only variadic callback and the only one with no argument-count check at all. Slot 1 is
	/// the format string, and the count - 1 values from slot 2 onward become the params array. For
	/// Utils.StringFormat("{0}:{1}", 5, 7), count is 3, the format comes from slot 1, and two
	/// objects come from slots 2 and 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StringFormat(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Object[] arg1 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
		System.String o = Utils.StringFormat(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Arguments in order: a RectTransform, a screen point read by GetVector2, and a Camera. The
	/// resulting Vector2 is pushed as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScreenPointToLocalPointInRectangle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.RectTransform));
		UnityEngine.Vector2 arg1 = LuaScriptMgr.GetVector2(L, 2);
		UnityEngine.Camera arg2 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		UnityEngine.Vector2 o = Utils.ScreenPointToLocalPointInRectangle(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFiles(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String[] o = Utils.GetFiles(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// GetFilesNum takes the same single path string as GetFiles but pushes only an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFilesNum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 o = Utils.GetFilesNum(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FileTimeString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Utils.FileTimeString(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Utils.FileTimeInt returns a double here, so the Lua number it pushes may carry a fraction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FileTimeInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Double o = Utils.FileTimeInt(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FileSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 o = Utils.FileSize(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The layer value is read as a Lua number and truncated to int before being applied to the
	/// Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeLayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		Utils.ChangeLayer(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// The second argument is truncated to int. The float result is pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPreferredSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.RectTransform));
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Single o = Utils.GetPreferredSize(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Requires exactly four arguments: a string followed by three values of any type read by
	/// GetVarObject. The result, of whatever type Utils returns, goes back through PushVarObject,
	/// so its runtime type decides how it appears in Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExcuteLuaFunction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Object arg1 = LuaScriptMgr.GetVarObject(L, 2);
		System.Object arg2 = LuaScriptMgr.GetVarObject(L, 3);
		System.Object arg3 = LuaScriptMgr.GetVarObject(L, 4);
		var ret = Utils.ExcuteLuaFunction(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushVarObject(L, ret);
		return 1;
	}

	/// <summary>
	/// The first and third numbers are narrowed to Int16 and the second to int before the call. The
	/// returned byte array is pushed as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateWaveHead(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Int16 arg0 = (System.Int16)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int16 arg2 = (System.Int16)LuaScriptMgr.GetNumber(L, 3);
		System.Byte[] o = Utils.CreateWaveHead(arg0, arg1, arg2);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Converts a Lua table of numbers into a byte array and pushes the AudioClip built from it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateAudioClipByPcm(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Byte[] arg0 = LuaScriptMgr.GetArrayNumber<Byte>(L, 1);
		UnityEngine.AudioClip o = Utils.CreateAudioClipByPcm(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// MaskWordInit takes no arguments and returns nothing. MaskWordProcess returns a string and
	/// MaskWordCheck returns a boolean, each for one string input.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MaskWordInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Utils.MaskWordInit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MaskWordProcess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Utils.MaskWordProcess(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MaskWordCheck(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = Utils.MaskWordCheck(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The number is truncated to int before the call, and nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrackLog(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		Utils.TrackLog(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrackOver(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Utils.TrackOver();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GotoMarket(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Utils.GotoMarket();
		return 0;
	}

	/// <summary>
	/// No arguments are read. The int from Utils.MemSize is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MemSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Int32 o = Utils.MemSize();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Requires three strings, passed in stack order to Utils.StringReplace, whose string result is
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StringReplace(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 3);
		System.String o = Utils.StringReplace(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// One string in, one boolean out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEmail(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = Utils.IsEmail(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Backs the __eq metamethod, so Lua's == on these objects ends up here with the two operands
	/// in slots 1 and 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a UnityEngine.Object into null instead of
		// throwing.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded ==, which treats a destroyed object as equal to
		// null. Two operands that are both non-Unity values both become null and so compare as
		// true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
