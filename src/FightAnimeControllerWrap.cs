/*
 * Exposes FightAnimeController to Lua scripts. Register installs a library named
 * FightAnimeController whose methods and fields are static callbacks, and each callback reads its
 * arguments from the Lua stack of L and returns how many results it pushed. Field accessors expect
 * the object at stack slot 1, and setters take the new value from slot 3 because slot 2 holds the
 * key. The library is registered with MonoBehaviour as its base type, and New always raises an
 * error, so Lua can only reach controllers that were created elsewhere.
 */
using System;
using LuaInterface;
using UnityEngine;

public class FightAnimeControllerWrap
{
	public static void Register(IntPtr L)
	{
		// Name-to-callback table; the __eq entry routes Lua's == operator on two wrapped
		// controllers through Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Set", Set),
			new LuaMethod("New", _CreateFightAnimeController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// Both fields have a getter and a setter, so Lua can read and assign winstate and legions.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("winstate", get_winstate, set_winstate),
			new LuaField("legions", get_legions, set_legions)
		};
		LuaScriptMgr.RegisterLib(L, "FightAnimeController", typeof(FightAnimeController), regs, fields, typeof(MonoBehaviour));
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateFightAnimeController(IntPtr L)
	{
		LuaDLL.luaL_error(L, "FightAnimeController class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_winstate(IntPtr L)
	{
		FightAnimeController fightAnimeController = (FightAnimeController)LuaScriptMgr.GetLuaObject(L, 1);
		// The controller is a Unity object, so this test uses Unity's equality. A destroyed
		// controller also counts as null here.
		if (fightAnimeController == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name winstate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index winstate on a nil value");
			}
		}
		// luaL_error raises a Lua error and does not return, so this line runs only with a live
		// controller.
		LuaScriptMgr.Push(L, fightAnimeController.winstate);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_legions(IntPtr L)
	{
		FightAnimeController fightAnimeController = (FightAnimeController)LuaScriptMgr.GetLuaObject(L, 1);
		if (fightAnimeController == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name legions");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index legions on a nil value");
			}
		}
		// The Animator array is handed over with PushArray rather than Push.
		LuaScriptMgr.PushArray(L, fightAnimeController.legions);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_winstate(IntPtr L)
	{
		FightAnimeController fightAnimeController = (FightAnimeController)LuaScriptMgr.GetLuaObject(L, 1);
		if (fightAnimeController == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name winstate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index winstate on a nil value");
			}
		}
		// Slot 3 is the assigned value; the cast truncates toward zero, so assigning 2.9 stores 2.
		fightAnimeController.winstate = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_legions(IntPtr L)
	{
		FightAnimeController fightAnimeController = (FightAnimeController)LuaScriptMgr.GetLuaObject(L, 1);
		if (fightAnimeController == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name legions");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index legions on a nil value");
			}
		}
		// The assigned value is read as an Animator array and replaces the whole field, not single
		// elements.
		fightAnimeController.legions = LuaScriptMgr.GetArrayObject<Animator>(L, 3);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Set(IntPtr L)
	{
		// Expects exactly two stack values: the controller as self and the anime number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		FightAnimeController fightAnimeController = (FightAnimeController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightAnimeController");
		int anime = (int)LuaScriptMgr.GetNumber(L, 2);
		fightAnimeController.Set(anime);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A value that is not a Unity object becomes null under "as", and Unity's == treats
		// destroyed objects as null, so two destroyed controllers, or a destroyed one and nil,
		// compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The Type that GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(FightAnimeController);
}
