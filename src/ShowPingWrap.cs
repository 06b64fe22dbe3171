/*
 * Exposes the Unity component ShowPing to Lua as a library named "ShowPing", with MonoBehaviour as
 * its registered base type. Register binds three instance methods, GetClassType, an equality
 * operator and get/set pairs for the loopSec and m_stateImage fields. Each callback reads the
 * target object from Lua stack index 1 and returns the number of values it pushed back. Lua cannot
 * create instances: New only raises an error.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class ShowPingWrap
{
	/// <summary>
	/// Must run on a live Lua state before any script touches ShowPing, since the names in regs and
	/// fields are all Lua can see.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Begin", Begin),
			new LuaMethod("Pause", Pause),
			new LuaMethod("Response", Response),
			new LuaMethod("New", _CreateShowPing),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("loopSec", get_loopSec, set_loopSec),
			new LuaField("m_stateImage", get_m_stateImage, set_m_stateImage)
		};
		LuaScriptMgr.RegisterLib(L, "ShowPing", typeof(ShowPing), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateShowPing(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return below is not
		// reached in the usual case.
		LuaDLL.luaL_error(L, "ShowPing class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_loopSec(IntPtr L)
	{
		// Null here means index 1 holds no ShowPing; a table gets an unknown-member message and
		// anything else gets a nil-index message.
		ShowPing showPing = (ShowPing)LuaScriptMgr.GetLuaObject(L, 1);
		if (showPing == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loopSec");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loopSec on a nil value");
			}
		}
		LuaScriptMgr.Push(L, showPing.loopSec);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_stateImage(IntPtr L)
	{
		ShowPing showPing = (ShowPing)LuaScriptMgr.GetLuaObject(L, 1);
		if (showPing == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_stateImage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_stateImage on a nil value");
			}
		}
		// The Image array is pushed as a whole array, not element by element.
		LuaScriptMgr.PushArray(L, showPing.m_stateImage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_loopSec(IntPtr L)
	{
		ShowPing showPing = (ShowPing)LuaScriptMgr.GetLuaObject(L, 1);
		if (showPing == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loopSec");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loopSec on a nil value");
			}
		}
		// Index 3 is the assigned value because field assignment passes (object, key, value); the
		// int cast truncates, so 2.7 becomes 2.
		showPing.loopSec = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_stateImage(IntPtr L)
	{
		ShowPing showPing = (ShowPing)LuaScriptMgr.GetLuaObject(L, 1);
		if (showPing == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_stateImage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_stateImage on a nil value");
			}
		}
		showPing.m_stateImage = LuaScriptMgr.GetArrayObject<Image>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Begin(IntPtr L)
	{
		// Exactly one argument, self, is accepted, so Lua must use colon syntax such as
		// obj:Begin().
		LuaScriptMgr.CheckArgsCount(L, 1);
		ShowPing showPing = (ShowPing)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShowPing");
		showPing.Begin();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Pause(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ShowPing showPing = (ShowPing)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShowPing");
		showPing.Pause();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Response(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ShowPing showPing = (ShowPing)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShowPing");
		showPing.Response();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not Unity objects become null, and Unity's == also treats a destroyed
		// object as equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetClassType pushes this cached type.
	/// </summary>
	private static Type classType = typeof(ShowPing);
}
