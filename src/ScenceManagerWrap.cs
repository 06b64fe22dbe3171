/*
 * Exposes the ScenceManager component to Lua. Register installs a method table and a field table
 * under the name ScenceManager. Each entry is a static callback that reads its arguments from the
 * Lua stack, calls the component and pushes any results back. Register must run on a Lua state
 * before scripts use these entries.
 */
using System;
using LuaInterface;

public class ScenceManagerWrap
{
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Change", Change),
		new LuaMethod("New", _CreateScenceManager),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Both fields pass null as their setter, so Lua can read these scenes but cannot assign them.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("cityScence", get_cityScence, null),
		new LuaField("worldMapScence", get_worldMapScence, null),
	};

	static Type classType = typeof(ScenceManager);

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "ScenceManager", typeof(ScenceManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateScenceManager(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ScenceManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cityScence(IntPtr L)
	{
		// Stack slot 1 holds the indexed object. When it resolves to null, the error message tells
		// a Lua table apart from other values such as nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScenceManager obj = (ScenceManager)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cityScence");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cityScence on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cityScence);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_worldMapScence(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScenceManager obj = (ScenceManager)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name worldMapScence");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index worldMapScence on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.worldMapScence);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Change(IntPtr L)
	{
		// Expects exactly two arguments: the component as self, then the scene name string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ScenceManager obj = (ScenceManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScenceManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.Change(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's overloaded == is used, so a destroyed object compares equal to nil.
		// Values that are not Unity objects become null through the as casts.
		bool o = obj == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
