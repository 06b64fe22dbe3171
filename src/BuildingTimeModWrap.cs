/*
 * Exposes BuildingTimeMod components to Lua under the global name BuildingTimeMod, inheriting from
 * the MonoBehaviour binding. Register publishes one table of callable methods and one table of
 * fields with getter and setter pairs. Each callback reads its arguments from the Lua stack and
 * returns how many values it pushed back. Field accessors take their target object from stack slot
 * 1, while SetTime and __eq check the argument count first.
 */
using System;
using LuaInterface;
using UnityEngine;

public class BuildingTimeModWrap
{
	public static void Register(IntPtr L)
	{
		// The "__eq" entry is bound to Lua_Eq, which handles equality between instances; the other
		// names are plain methods callable from scripts.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetTime", SetTime),
			new LuaMethod("New", _CreateBuildingTimeMod),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("timeProgress", get_timeProgress, set_timeProgress),
			new LuaField("timeLeftText", get_timeLeftText, set_timeLeftText),
		};

		LuaScriptMgr.RegisterLib(L, "BuildingTimeMod", typeof(BuildingTimeMod), regs, fields, typeof(MonoBehaviour));
	}

	/// <summary>
	/// Scripts cannot build this component with New; the call only raises a Lua error and produces
	/// no instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBuildingTimeMod(IntPtr L)
	{
		LuaDLL.luaL_error(L, "BuildingTimeMod class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(BuildingTimeMod);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timeProgress(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BuildingTimeMod obj = (BuildingTimeMod)o;

		// A null target means stack slot 1 held either a table without this member or nil, and the
		// two cases report different error messages.
		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name timeProgress");
			else
				LuaDLL.luaL_error(L, "attempt to index timeProgress on a nil value");
		}

		LuaScriptMgr.Push(L, obj.timeProgress);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timeLeftText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BuildingTimeMod obj = (BuildingTimeMod)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name timeLeftText");
			else
				LuaDLL.luaL_error(L, "attempt to index timeLeftText on a nil value");
		}

		LuaScriptMgr.Push(L, obj.timeLeftText);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_timeProgress(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BuildingTimeMod obj = (BuildingTimeMod)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name timeProgress");
			else
				LuaDLL.luaL_error(L, "attempt to index timeProgress on a nil value");
		}

		// The assigned value is read from slot 3 because a field assignment passes object, key and
		// value, in that order.
		obj.timeProgress = (UIProgress)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIProgress));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_timeLeftText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BuildingTimeMod obj = (BuildingTimeMod)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name timeLeftText");
			else
				LuaDLL.luaL_error(L, "attempt to index timeLeftText on a nil value");
		}

		obj.timeLeftText = (UIText)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIText));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTime(IntPtr L)
	{
		// Expects four arguments: the component itself, then days, hours and minutes. Each number
		// is cast to int, which truncates, so 1.9 days becomes 1.
		LuaScriptMgr.CheckArgsCount(L, 4);
		BuildingTimeMod obj = (BuildingTimeMod)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BuildingTimeMod");
		int days = (int)LuaScriptMgr.GetNumber(L, 2);
		int hours = (int)LuaScriptMgr.GetNumber(L, 3);
		int minutes = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.SetTime(days, hours, minutes);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object lhs = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object rhs = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both sides are converted with as, so any value that is not a UnityEngine.Object becomes
		// null; two such values therefore compare equal under Unity's equality operator.
		bool o = lhs == rhs;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
