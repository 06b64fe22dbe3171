/*
 * Exposes ResourceMod to Lua, registered with UIMod as its base. Show and Set are instance calls
 * with self at slot 1. resText is an instance field holding a UIText array, reached through a
 * getter and setter that resolve the target from slot 1. Numeric arguments are truncated to int
 * and booleans are read directly before being forwarded.
 */
using System;
using LuaInterface;

public class ResourceModWrap
{
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Show", Show),
		new LuaMethod("Set", Set),
		new LuaMethod("New", _CreateResourceMod),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("resText", get_resText, set_resText),
	};

	static Type classType = typeof(ResourceMod);

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "ResourceMod", typeof(ResourceMod), regs, fields, typeof(UIMod));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateResourceMod(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ResourceMod class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resText(IntPtr L)
	{
		// Resolves the target at slot 1. When it is null, the Lua type of that slot chooses the
		// error: a table means resText is not a member, and anything else is reported as indexing
		// a nil value.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ResourceMod obj = (ResourceMod)o;
		if(obj==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resText");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resText on a nil value");
			}
		}
		LuaScriptMgr.PushArray(L, obj.resText);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_resText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ResourceMod obj = (ResourceMod)o;
		if(obj==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resText");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resText on a nil value");
			}
		}
		// The new UIText array comes from slot 3 and replaces the existing array.
		obj.resText = LuaScriptMgr.GetArrayObject<UIText>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Show(IntPtr L)
	{
		// Expects three slots: self, an int and a bool.
		LuaScriptMgr.CheckArgsCount(L, 3);
		ResourceMod obj = (ResourceMod)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourceMod");
		// The Lua number is cast to int, which truncates toward zero, so 2.9 arrives as 2 and -2.9
		// as -2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.Show(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set(IntPtr L)
	{
		// Expects five slots: self, two ints and two bools, passed to Set in slot order.
		LuaScriptMgr.CheckArgsCount(L, 5);
		ResourceMod obj = (ResourceMod)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourceMod");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
		obj.Set(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
