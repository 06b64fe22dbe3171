/*
 * Exposes GameManager to Lua by registering method wrappers and field getter/setter pairs with
 * LuaScriptMgr under the name "GameManager". Each wrapper reads its arguments from the Lua stack
 * by position, calls the matching GameManager member, pushes any result and returns how many
 * values it pushed. Instance members take self from stack slot 1, and setters take the new value
 * from slot 3. The static isInBackground ignores self. The two delegate setters turn a Lua
 * function into a closure that calls it with one argument.
 */
using System;
using LuaInterface;
using UnityEngine;

public class GameManagerWrap
{
	private static Type classType = typeof(GameManager);

	public static void Register(IntPtr L)
	{
		// The array sizes must match the entry counts (11 and 4). "__eq" is a metamethod, so Lua's
		// == on two GameManager values runs Lua_Eq.
		LuaMethod[] reg = new LuaMethod[11]
		{
			new LuaMethod("OnInited", OnInited),
			new LuaMethod("GameInvoke", GameInvoke),
			new LuaMethod("GameInvoke_Stop", GameInvoke_Stop),
			new LuaMethod("LuaStartCoroutine", LuaStartCoroutine),
			new LuaMethod("UploadFile", UploadFile),
			new LuaMethod("setDesignContentScale", setDesignContentScale),
			new LuaMethod("LatMessage", LatMessage),
			new LuaMethod("InitializeFirebase", InitializeFirebase),
			new LuaMethod("New", _CreateGameManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// Each entry binds the name Lua indexes to a getter and setter, so reads and writes of
		// that name run these wrappers.
		LuaField[] fields = new LuaField[4]
		{
			new LuaField("uluaMgr", get_uluaMgr, set_uluaMgr),
			new LuaField("isInBackground", get_isInBackground, set_isInBackground),
			new LuaField("delayExecute", get_delayExecute, set_delayExecute),
			new LuaField("luaCoroutineFunc", get_luaCoroutineFunc, set_luaCoroutineFunc)
		};
		// typeof(MonoBehaviour) is passed as the base type for the registered library.
		LuaScriptMgr.RegisterLib(L, "GameManager", typeof(GameManager), reg, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateGameManager(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so calling GameManager.New
		// from Lua always fails.
		LuaDLL.luaL_error(L, "GameManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type itself, one value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_uluaMgr(IntPtr L)
	{
		GameManager gameManager = (GameManager)LuaScriptMgr.GetLuaObject(L, 1);
		// Unity's equality counts a destroyed GameManager as null as well as a real null.
		if (gameManager == null)
		{
			// A table receiver means a member lookup on a table that is not a GameManager, and nil
			// means indexing nothing. Either error leaves the function, so the push below runs
			// only with a live object.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uluaMgr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uluaMgr on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, gameManager.uluaMgr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isInBackground(IntPtr L)
	{
		// This field is static, so no receiver is read or checked.
		LuaScriptMgr.Push(L, GameManager.isInBackground);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_delayExecute(IntPtr L)
	{
		GameManager gameManager = (GameManager)LuaScriptMgr.GetLuaObject(L, 1);
		if (gameManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delayExecute");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delayExecute on a nil value");
			}
		}
		LuaScriptMgr.Push(L, gameManager.delayExecute);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_luaCoroutineFunc(IntPtr L)
	{
		GameManager gameManager = (GameManager)LuaScriptMgr.GetLuaObject(L, 1);
		if (gameManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaCoroutineFunc");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaCoroutineFunc on a nil value");
			}
		}
		LuaScriptMgr.Push(L, gameManager.luaCoroutineFunc);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_uluaMgr(IntPtr L)
	{
		GameManager gameManager = (GameManager)LuaScriptMgr.GetLuaObject(L, 1);
		if (gameManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uluaMgr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uluaMgr on a nil value");
			}
		}
		// In a __newindex call, slot 2 holds the field name and slot 3 the assigned value.
		gameManager.uluaMgr = (LuaScriptMgr)LuaScriptMgr.GetNetObject(L, 3, typeof(LuaScriptMgr));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isInBackground(IntPtr L)
	{
		GameManager.isInBackground = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_delayExecute(IntPtr L)
	{
		GameManager gameManager = (GameManager)LuaScriptMgr.GetLuaObject(L, 1);
		if (gameManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delayExecute");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delayExecute on a nil value");
			}
		}
		// A value that is not a Lua function is cast to the delegate type through GetNetObject. A
		// Lua function gets a wrapping closure instead.
		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			gameManager.delayExecute = (GameManager.LuaExecute)LuaScriptMgr.GetNetObject(L, 3, typeof(GameManager.LuaExecute));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// The closure keeps func and L. BeginPCall records the stack top, one argument is
			// pushed, PCall(oldTop, 1) calls with that one argument, and EndPCall restores the
			// top, so any return values are dropped.
			gameManager.delayExecute = delegate(object arg0)
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.PushVarObject(L, arg0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_luaCoroutineFunc(IntPtr L)
	{
		GameManager gameManager = (GameManager)LuaScriptMgr.GetLuaObject(L, 1);
		if (gameManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaCoroutineFunc");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaCoroutineFunc on a nil value");
			}
		}
		// Same split as delayExecute: existing delegates are cast, and Lua functions are wrapped.
		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			gameManager.luaCoroutineFunc = (GameManager.LuaExecute)LuaScriptMgr.GetNetObject(L, 3, typeof(GameManager.LuaExecute));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// Same one-argument call pattern as the delayExecute closure, results discarded.
			gameManager.luaCoroutineFunc = delegate(object arg0)
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.PushVarObject(L, arg0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnInited(IntPtr L)
	{
		// The count includes self, because colon calls pass the instance as argument 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager gameManager = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		gameManager.OnInited();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GameInvoke(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		GameManager gameManager = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// Lua numbers arrive as double and are narrowed to float here.
		float delay = (float)LuaScriptMgr.GetNumber(L, 2);
		// GetVarObject accepts a value of any Lua type, which GameInvoke then receives as a plain
		// object.
		object arg = LuaScriptMgr.GetVarObject(L, 3);
		string name = LuaScriptMgr.GetLuaString(L, 4);
		gameManager.GameInvoke(delay, arg, name);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GameInvoke_Stop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameManager gameManager = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		string name = LuaScriptMgr.GetLuaString(L, 2);
		gameManager.GameInvoke_Stop(name);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LuaStartCoroutine(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameManager gameManager = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// The cast truncates toward zero, so passing 2.7 gives 2.
		int n = (int)LuaScriptMgr.GetNumber(L, 2);
		gameManager.LuaStartCoroutine(n);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UploadFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		GameManager gameManager = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// Arguments 2 to 4 are read in order as url, filePath and fieldName, so Lua must pass them
		// in that order after self.
		string url = LuaScriptMgr.GetLuaString(L, 2);
		string filePath = LuaScriptMgr.GetLuaString(L, 3);
		string fieldName = LuaScriptMgr.GetLuaString(L, 4);
		gameManager.UploadFile(url, filePath, fieldName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setDesignContentScale(IntPtr L)
	{
		// Zero arguments, because the method is static and must be called with a dot, not a colon.
		LuaScriptMgr.CheckArgsCount(L, 0);
		GameManager.setDesignContentScale();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LatMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameManager gameManager = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		string msg = LuaScriptMgr.GetLuaString(L, 2);
		gameManager.LatMessage(msg);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitializeFirebase(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager gameManager = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		gameManager.InitializeFirebase();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for values that are not Unity objects. Unity's == then treats
		// two such values, or a destroyed object and null, as equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
