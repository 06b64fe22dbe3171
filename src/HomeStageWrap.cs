/*
 * Exposes HomeStage to Lua as the "HomeStage" library. It has three forwarding methods, an
 * instance int-array field MATRIXNUM and a static float field LegionLoadInterval. Method callbacks
 * check the count, read the receiver from slot 1, convert the rest and forward them. Field
 * accessors take the object from slot 1, and setters take the new value from slot 3, after the
 * object and the field name.
 */
using System;

using LuaInterface;


public class HomeStageWrap
{
	private static Type classType = typeof(HomeStage);

	public static void Register(IntPtr L)
	{
		LuaMethod[] a = new LuaMethod[6]
		{
			new LuaMethod("SetTroop", SetTroop),
			new LuaMethod("Refresh", Refresh),
			new LuaMethod("ShowAll", ShowAll),
			new LuaMethod("New", _CreateHomeStage),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		LuaField[] b = new LuaField[2]
		{
			new LuaField("MATRIXNUM", get_MATRIXNUM, set_MATRIXNUM),
			new LuaField("LegionLoadInterval", get_LegionLoadInterval, set_LegionLoadInterval)
		};
		LuaScriptMgr.RegisterLib(L, "HomeStage", typeof(HomeStage), a, b, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateHomeStage(IntPtr L)
	{
		LuaDLL.luaL_error(L, "HomeStage class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MATRIXNUM(IntPtr L)
	{
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		HomeStage b = (HomeStage)a;

		// A null object ends in a Lua error. A table in slot 1 is reported as an unknown member,
		// and any other value as indexing nil. The dereference below depends on luaL_error not
		// returning.
		if (b == null)
		{
			LuaTypes c = LuaDLL.lua_type(L, 1);

			if (c == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MATRIXNUM");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MATRIXNUM on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, b.MATRIXNUM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LegionLoadInterval(IntPtr L)
	{
		// LegionLoadInterval is static, so slot 1 is never read.
		LuaScriptMgr.Push(L, HomeStage.LegionLoadInterval);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MATRIXNUM(IntPtr L)
	{
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		HomeStage b = (HomeStage)a;

		if (b == null)
		{
			LuaTypes c = LuaDLL.lua_type(L, 1);

			if (c == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MATRIXNUM");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MATRIXNUM on a nil value");
			}
		}

		// Slot 3 holds the assigned value. GetArrayNumber<int> converts it to an int[], and that
		// array replaces the field's current reference.
		b.MATRIXNUM = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LegionLoadInterval(IntPtr L)
	{
		// The value narrows from double to float, so a Lua 0.1 is stored as the nearest float
		// rather than the exact double.
		HomeStage.LegionLoadInterval = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTroop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		HomeStage a = (HomeStage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeStage");
		// Slots 2 and 3 are truncated toward zero (3.8 becomes 3), and slot 4 is read as a Lua
		// boolean.
		int b = (int)LuaScriptMgr.GetNumber(L, 2);
		int c = (int)LuaScriptMgr.GetNumber(L, 3);
		bool d = LuaScriptMgr.GetBoolean(L, 4);
		a.SetTroop(b, c, d);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Refresh(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HomeStage a = (HomeStage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeStage");
		a.Refresh();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowAll(IntPtr L)
	{
		// The receiver plus one boolean flag for ShowAll.
		LuaScriptMgr.CheckArgsCount(L, 2);
		HomeStage a = (HomeStage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeStage");
		bool b = LuaScriptMgr.GetBoolean(L, 2);
		a.ShowAll(b);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object a = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object b = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool c = a == b;
		LuaScriptMgr.Push(L, c);
		return 1;
	}
}
