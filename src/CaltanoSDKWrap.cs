/*
 * Exposes the CaltanoSDK component's methods to Lua scripts through LuaInterface. Register must
 * run on a Lua state before scripts can use the global "CaltanoSDK" table. Each callback follows
 * the same pattern: it checks the argument count, reads the component as self at stack index 1 and
 * any arguments from index 2 onward, and calls the matching C# method. It then returns how many
 * values it pushed back to Lua.
 */
using System;
using UnityEngine;
using LuaInterface;

public class CaltanoSDKWrap
{
	public static void Register(IntPtr L)
	{
		// Maps each Lua-visible name to its callback. "New" is wired to a function that only
		// raises an error, and "__eq" gives instances a metamethod for Lua's == operator.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("init", init),
			new LuaMethod("login", login),
			new LuaMethod("pay", pay),
			new LuaMethod("getLoginType", getLoginType),
			new LuaMethod("AdjustGameLevelData", AdjustGameLevelData),
			new LuaMethod("open_user_center", open_user_center),
			new LuaMethod("logout", logout),
			new LuaMethod("bbs", bbs),
			new LuaMethod("exit", exit),
			new LuaMethod("switch_account", switch_account),
			new LuaMethod("upload_stats", upload_stats),
			new LuaMethod("New", _CreateCaltanoSDK),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Instance has a getter only, because the setter slot is null, so scripts can read
		// CaltanoSDK.Instance but cannot assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, null),
		};

		// Passing MonoBehaviour as the base type registers the table as a subclass of the already
		// wrapped MonoBehaviour binding.
		LuaScriptMgr.RegisterLib(L, "CaltanoSDK", typeof(CaltanoSDK), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateCaltanoSDK(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so a script calling
		// CaltanoSDK.New() fails at that point. The return statement only satisfies the C#
		// signature.
		LuaDLL.luaL_error(L, "CaltanoSDK class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Cached Type object that GetClassType pushes to Lua.
	/// </summary>
	static Type classType = typeof(CaltanoSDK);

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, CaltanoSDK.Instance);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int init(IntPtr L)
	{
		// The count includes self, so exactly 1 matches a colon call with no arguments, such as
		// CaltanoSDK.Instance:init(). A dot call without self fails the check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CaltanoSDK obj = (CaltanoSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CaltanoSDK");
		obj.init();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int login(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CaltanoSDK obj = (CaltanoSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CaltanoSDK");
		obj.login();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int pay(IntPtr L)
	{
		// Twelve slots are self plus eleven arguments. The first argument is a Lua number cast to
		// int, which truncates it, so 9.99 arrives as 9.
		LuaScriptMgr.CheckArgsCount(L, 12);
		CaltanoSDK obj = (CaltanoSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CaltanoSDK");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		string arg4 = LuaScriptMgr.GetLuaString(L, 6);
		string arg5 = LuaScriptMgr.GetLuaString(L, 7);
		string arg6 = LuaScriptMgr.GetLuaString(L, 8);
		string arg7 = LuaScriptMgr.GetLuaString(L, 9);
		string arg8 = LuaScriptMgr.GetLuaString(L, 10);
		string arg9 = LuaScriptMgr.GetLuaString(L, 11);
		string arg10 = LuaScriptMgr.GetLuaString(L, 12);
		obj.pay(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getLoginType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CaltanoSDK obj = (CaltanoSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CaltanoSDK");
		int o = obj.getLoginType();
		// The int result is pushed, and returning 1 tells Lua that one value is on the stack.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AdjustGameLevelData(IntPtr L)
	{
		// Two slots are self plus one string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CaltanoSDK obj = (CaltanoSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CaltanoSDK");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.AdjustGameLevelData(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int open_user_center(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CaltanoSDK obj = (CaltanoSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CaltanoSDK");
		obj.open_user_center();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int logout(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CaltanoSDK obj = (CaltanoSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CaltanoSDK");
		obj.logout();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int bbs(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CaltanoSDK obj = (CaltanoSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CaltanoSDK");
		obj.bbs();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int exit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CaltanoSDK obj = (CaltanoSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CaltanoSDK");
		obj.exit();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int switch_account(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CaltanoSDK obj = (CaltanoSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CaltanoSDK");
		obj.switch_account();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int upload_stats(IntPtr L)
	{
		// Nine slots are self plus eight strings, read in order from stack index 2 to 9.
		LuaScriptMgr.CheckArgsCount(L, 9);
		CaltanoSDK obj = (CaltanoSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CaltanoSDK");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		string arg4 = LuaScriptMgr.GetLuaString(L, 6);
		string arg5 = LuaScriptMgr.GetLuaString(L, 7);
		string arg6 = LuaScriptMgr.GetLuaString(L, 8);
		string arg7 = LuaScriptMgr.GetLuaString(L, 9);
		obj.upload_stats(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for any value that is not a Unity object. Unity's overloaded ==
		// also treats a destroyed object as equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
