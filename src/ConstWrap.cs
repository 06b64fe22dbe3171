/*
 * Exposes the static state of the Const class to Lua as a library table named "Const", so scripts
 * can read and assign its flags, network settings, account and SDK values, and call its setnetkey
 * routine. Register hands two tables to LuaScriptMgr.RegisterLib: one of callable methods and one
 * of named fields, each field pairing a getter with a setter. Every callback follows the Lua C API
 * convention of reading its arguments from the stack of the state L and returning how many results
 * it pushed. The fields are static, so a value written from Lua is the same one C# code reads from
 * Const, and the reverse.
 */
using System;
using LuaInterface;

public class ConstWrap
{
	/// <summary>
	/// Functions callable on the Lua "Const" table; the string is the name scripts use and the
	/// delegate is the callback run for it. "New" maps to the wrapper's own _CreateConst rather
	/// than to a member of Const.
	/// </summary>
	static LuaMethod[] methods = new LuaMethod[]
	{
		new LuaMethod("setnetkey", setnetkey),
		new LuaMethod("New", _CreateConst),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// Property table for the Lua side, binding each name to a getter and a setter. Every entry
	/// here has both, so all of these values are writable from scripts as well as readable. The Lua
	/// names match the Const member names one for one, and each getter and setter of a pair pushes
	/// and reads the same type.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("DebugMode", get_DebugMode, set_DebugMode),
		new LuaField("UsePbc", get_UsePbc, set_UsePbc),
		new LuaField("UseLpeg", get_UseLpeg, set_UseLpeg),
		new LuaField("UsePbLua", get_UsePbLua, set_UsePbLua),
		new LuaField("UseCJson", get_UseCJson, set_UseCJson),
		new LuaField("UseSQLite", get_UseSQLite, set_UseSQLite),
		new LuaField("TimerInterval", get_TimerInterval, set_TimerInterval),
		new LuaField("GameFrameRate", get_GameFrameRate, set_GameFrameRate),
		new LuaField("luaScripts", get_luaScripts, set_luaScripts),
		new LuaField("LuaStop", get_LuaStop, set_LuaStop),
		new LuaField("AppName", get_AppName, set_AppName),
		new LuaField("AppPrefix", get_AppPrefix, set_AppPrefix),
		new LuaField("AssetDirname", get_AssetDirname, set_AssetDirname),
		new LuaField("SelectSocketAddress", get_SelectSocketAddress, set_SelectSocketAddress),
		new LuaField("SocketPort", get_SocketPort, set_SocketPort),
		new LuaField("SocketAddress", get_SocketAddress, set_SocketAddress),
		new LuaField("RecvKey", get_RecvKey, set_RecvKey),
		new LuaField("SendKey", get_SendKey, set_SendKey),
		new LuaField("NetStatus", get_NetStatus, set_NetStatus),
		new LuaField("fcmInit", get_fcmInit, set_fcmInit),
		new LuaField("platid", get_platid, set_platid),
		new LuaField("userid", get_userid, set_userid),
		new LuaField("serverid", get_serverid, set_serverid),
		new LuaField("actorid", get_actorid, set_actorid),
		new LuaField("trackover", get_trackover, set_trackover),
		new LuaField("quality", get_quality, set_quality),
		new LuaField("sdk_isinit", get_sdk_isinit, set_sdk_isinit),
		new LuaField("sdk_isEnterUserCenter", get_sdk_isEnterUserCenter, set_sdk_isEnterUserCenter),
		new LuaField("sdk_isEnterBBS", get_sdk_isEnterBBS, set_sdk_isEnterBBS),
		new LuaField("sdk_isExitGame", get_sdk_isExitGame, set_sdk_isExitGame),
		new LuaField("sdk_isLogout", get_sdk_isLogout, set_sdk_isLogout),
		new LuaField("sdk_isSwitchAccount", get_sdk_isSwitchAccount, set_sdk_isSwitchAccount),
		new LuaField("sdk_isShareSdk", get_sdk_isShareSdk, set_sdk_isShareSdk),
		new LuaField("sdk_payprice", get_sdk_payprice, set_sdk_payprice),
		new LuaField("sdk_paytype", get_sdk_paytype, set_sdk_paytype),
		new LuaField("sdk_productid", get_sdk_productid, set_sdk_productid),
		new LuaField("sdk_sysType", get_sdk_sysType, set_sdk_sysType),
		new LuaField("sdk_fbuid", get_sdk_fbuid, set_sdk_fbuid),
		new LuaField("sdk_gpuid", get_sdk_gpuid, set_sdk_gpuid),
		new LuaField("sdk_puid", get_sdk_puid, set_sdk_puid),
		new LuaField("sdk_uid", get_sdk_uid, set_sdk_uid),
		new LuaField("sdk_sign", get_sdk_sign, set_sdk_sign),
		new LuaField("sdk_timestamp", get_sdk_timestamp, set_sdk_timestamp),
		new LuaField("sdk_channelId", get_sdk_channelId, set_sdk_channelId),
		new LuaField("sdk_channelLable", get_sdk_channelLable, set_sdk_channelLable),
		new LuaField("sdk_isnewuser", get_sdk_isnewuser, set_sdk_isnewuser),
		new LuaField("sdk_email", get_sdk_email, set_sdk_email),
		new LuaField("ResourceMode", get_ResourceMode, set_ResourceMode),
	};

	/// <summary>
	/// Type handed back to Lua by GetClassType.
	/// </summary>
	static Type classType = typeof(Const);

	/// <summary>
	/// Called with the Lua state when bindings are set up; none of the methods or fields above can
	/// be reached from a script until this has run. typeof(object) is passed as the base type of
	/// the registered library.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Const", typeof(Const), methods, fields, typeof(object));
	}

	/// <summary>
	/// Lua constructor Const.New(). lua_gettop gives the number of arguments on the stack, and only
	/// zero is accepted: Const.New() yields one fresh instance, while Const.New(1) goes to
	/// luaL_error with "invalid arguments to method: Const.New". Every field bound in this wrapper
	/// is static, so the new object does not change what the getters return.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateConst(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			Const obj = new Const();
			LuaScriptMgr.PushObject(L, obj);
			// One value, the new object, was pushed, so one result is reported.
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Const.New");
		}

		return 0;
	}

	/// <summary>
	/// Pushes the System.Type of Const as a Lua value. Any arguments on the stack are ignored, and
	/// exactly one value is pushed on each call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// All the getters follow this pattern: push the current static value of Const and return 1 for
	/// one result. They read no stack arguments, and the value is fetched from Const at the moment
	/// of each read, so a script sees a change made by C# on its next access. The
	/// MonoPInvokeCallback attribute marks each callback as one that native code invokes through
	/// the LuaCSFunction delegate type, which ahead-of-time compiled Mono builds need.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DebugMode(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.DebugMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UsePbc(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.UsePbc);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UseLpeg(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.UseLpeg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UsePbLua(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.UsePbLua);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UseCJson(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.UseCJson);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UseSQLite(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.UseSQLite);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TimerInterval(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.TimerInterval);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameFrameRate(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.GameFrameRate);
		return 1;
	}

	/// <summary>
	/// The TextAsset array goes through PushArray rather than Push, the only getter here that does
	/// so; how the array appears in Lua is decided by LuaScriptMgr.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaScripts(IntPtr L)
	{
		LuaScriptMgr.PushArray(L, Const.luaScripts);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LuaStop(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.LuaStop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AppName(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.AppName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AppPrefix(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.AppPrefix);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetDirname(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.AssetDirname);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SelectSocketAddress(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.SelectSocketAddress);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SocketPort(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.SocketPort);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SocketAddress(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.SocketAddress);
		return 1;
	}

	/// <summary>
	/// RecvKey and SendKey are pushed as the unsigned values stored in Const, whatever their
	/// setters last wrote.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RecvKey(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.RecvKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SendKey(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.SendKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NetStatus(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.NetStatus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fcmInit(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.fcmInit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_platid(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.platid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_userid(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.userid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_serverid(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.serverid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_actorid(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.actorid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_trackover(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.trackover);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_quality(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.quality);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_isinit(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_isinit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_isEnterUserCenter(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_isEnterUserCenter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_isEnterBBS(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_isEnterBBS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_isExitGame(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_isExitGame);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_isLogout(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_isLogout);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_isSwitchAccount(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_isSwitchAccount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_isShareSdk(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_isShareSdk);
		return 1;
	}

	/// <summary>
	/// sdk_payprice is an int, so a script that assigned a fractional price reads back the
	/// truncated value, for example 6.5 is stored and returned as 6.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_payprice(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_payprice);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_paytype(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_paytype);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_productid(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_productid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_sysType(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_sysType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_fbuid(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_fbuid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_gpuid(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_gpuid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_puid(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_puid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_uid(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_uid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_sign(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_sign);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_timestamp(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_timestamp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_channelId(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_channelId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_channelLable(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_channelLable);
		return 1;
	}

	/// <summary>
	/// sdk_isnewuser is a string on both sides, not a boolean, so a script has to compare it as
	/// text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_isnewuser(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_isnewuser);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_email(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.sdk_email);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceMode(IntPtr L)
	{
		LuaScriptMgr.Push(L, Const.ResourceMode);
		return 1;
	}

	/// <summary>
	/// All the setters follow this pattern: the new value is read from stack index 3, which fits
	/// the argument order of a Lua __newindex call (table, key, value), and 0 is returned because
	/// nothing is pushed. What happens when the value has the wrong Lua type depends on GetBoolean,
	/// GetNumber and GetString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DebugMode(IntPtr L)
	{
		Const.DebugMode = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UsePbc(IntPtr L)
	{
		Const.UsePbc = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UseLpeg(IntPtr L)
	{
		Const.UseLpeg = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UsePbLua(IntPtr L)
	{
		Const.UsePbLua = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UseCJson(IntPtr L)
	{
		Const.UseCJson = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UseSQLite(IntPtr L)
	{
		Const.UseSQLite = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Lua numbers arrive as double, and the cast to int truncates toward zero: 33.9 becomes 33 and
	/// -0.5 becomes 0. In an unchecked context C# does not throw for a double outside the int
	/// range; the stored result is then unspecified.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TimerInterval(IntPtr L)
	{
		Const.TimerInterval = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameFrameRate(IntPtr L)
	{
		Const.GameFrameRate = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Replaces the whole array reference in Const with the value that GetArrayObject converts into
	/// a TextAsset array; no element is copied into the array already held there.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaScripts(IntPtr L)
	{
		Const.luaScripts = LuaScriptMgr.GetArrayObject<UnityEngine.TextAsset>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LuaStop(IntPtr L)
	{
		Const.LuaStop = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Strings are stored exactly as GetString returns them, with no trimming, length check or
	/// format check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AppName(IntPtr L)
	{
		Const.AppName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AppPrefix(IntPtr L)
	{
		Const.AppPrefix = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AssetDirname(IntPtr L)
	{
		Const.AssetDirname = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SelectSocketAddress(IntPtr L)
	{
		Const.SelectSocketAddress = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SocketPort(IntPtr L)
	{
		Const.SocketPort = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SocketAddress(IntPtr L)
	{
		Const.SocketAddress = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// RecvKey and SendKey are unsigned, so a value such as 3000000000 fits although it exceeds
	/// int.MaxValue (2147483647). A negative number has no uint result, and in an unchecked context
	/// that cast gives an unspecified value instead of an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RecvKey(IntPtr L)
	{
		Const.RecvKey = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SendKey(IntPtr L)
	{
		Const.SendKey = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// NetStatus is stored as an int, truncated from the Lua number like the other integer setters;
	/// no range of allowed states is checked here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NetStatus(IntPtr L)
	{
		Const.NetStatus = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fcmInit(IntPtr L)
	{
		Const.fcmInit = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_platid(IntPtr L)
	{
		Const.platid = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_userid(IntPtr L)
	{
		Const.userid = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_serverid(IntPtr L)
	{
		Const.serverid = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_actorid(IntPtr L)
	{
		Const.actorid = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_trackover(IntPtr L)
	{
		Const.trackover = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// quality goes through the same double-to-int truncation, so 2.7 is stored as 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_quality(IntPtr L)
	{
		Const.quality = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_isinit(IntPtr L)
	{
		Const.sdk_isinit = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_isEnterUserCenter(IntPtr L)
	{
		Const.sdk_isEnterUserCenter = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_isEnterBBS(IntPtr L)
	{
		Const.sdk_isEnterBBS = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_isExitGame(IntPtr L)
	{
		Const.sdk_isExitGame = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_isLogout(IntPtr L)
	{
		Const.sdk_isLogout = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_isSwitchAccount(IntPtr L)
	{
		Const.sdk_isSwitchAccount = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_isShareSdk(IntPtr L)
	{
		Const.sdk_isShareSdk = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// sdk_payprice is truncated the same way, so any fractional part a script supplies is lost
	/// before C# reads it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_payprice(IntPtr L)
	{
		Const.sdk_payprice = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_paytype(IntPtr L)
	{
		Const.sdk_paytype = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// sdk_productid is numeric while sdk_paytype and sdk_sysType beside it take strings, so
	/// scripts must pass a number here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_productid(IntPtr L)
	{
		Const.sdk_productid = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_sysType(IntPtr L)
	{
		Const.sdk_sysType = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_fbuid(IntPtr L)
	{
		Const.sdk_fbuid = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_gpuid(IntPtr L)
	{
		Const.sdk_gpuid = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_puid(IntPtr L)
	{
		Const.sdk_puid = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_uid(IntPtr L)
	{
		Const.sdk_uid = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_sign(IntPtr L)
	{
		Const.sdk_sign = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_timestamp(IntPtr L)
	{
		Const.sdk_timestamp = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_channelId(IntPtr L)
	{
		Const.sdk_channelId = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_channelLable(IntPtr L)
	{
		Const.sdk_channelLable = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_isnewuser(IntPtr L)
	{
		Const.sdk_isnewuser = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_email(IntPtr L)
	{
		Const.sdk_email = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Any text a script assigns is stored as ResourceMode; this wrapper does not check it against
	/// a set of allowed values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ResourceMode(IntPtr L)
	{
		Const.ResourceMode = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Lua-callable wrapper around Const.setnetkey(). It takes no arguments and returns no results
	/// to Lua, so a script calls it only for its effect on Const.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setnetkey(IntPtr L)
	{
		// Compares the stack's argument count against 0 before Const.setnetkey runs; how a
		// mismatch is reported is decided by CheckArgsCount.
		LuaScriptMgr.CheckArgsCount(L, 0);
		Const.setnetkey();
		return 0;
	}
}
