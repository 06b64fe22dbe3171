/*
 * Exposes the C# LuaDelegate component to Lua as a library named "LuaDelegate", with methods, an
 * equality metamethod and two fields. Register hands method and field tables to
 * LuaScriptMgr.RegisterLib, listing MonoBehaviour as the base type. Each callback reads its
 * arguments from the Lua stack and returns how many results it pushed. Scripts can call Execute,
 * read and replace the execute callback, and store an arbitrary param value.
 */
#pragma warning disable 414
using System;
using LuaInterface;
using UnityEngine;

public class LuaDelegateWrap
{
	static Type classType = typeof(LuaDelegate);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Execute", Execute),
			new LuaMethod("New", _CreateLuaDelegate),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("execute", get_execute, set_execute),
			new LuaField("param", get_param, set_param),
		};
		// Passing MonoBehaviour as the base type lets Lua code reach inherited members on these
		// objects as well.
		LuaScriptMgr.RegisterLib(L, "LuaDelegate", typeof(LuaDelegate), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaDelegate(IntPtr L)
	{
		// Calling New from Lua always raises an error, so instances can only come from the C#
		// side.
		LuaDLL.luaL_error(L, "LuaDelegate class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_execute(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDelegate obj = (LuaDelegate)o;

		// The error text tells the two cases apart: a table at index 1 means the member is
		// unknown, anything else means indexing a nil value.
		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name execute");
			else
				LuaDLL.luaL_error(L, "attempt to index execute on a nil value");
		}

		LuaScriptMgr.Push(L, obj.execute);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDelegate obj = (LuaDelegate)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name param");
			else
				LuaDLL.luaL_error(L, "attempt to index param on a nil value");
		}

		LuaScriptMgr.PushVarObject(L, obj.param);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_execute(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDelegate obj = (LuaDelegate)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);
			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name execute");
			else
				LuaDLL.luaL_error(L, "attempt to index execute on a nil value");
		}

		// Index 1 is the object, index 2 the key and index 3 the assigned value.
		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 // A value that is not a Lua function is converted to a GameManager.LuaExecute
			 // delegate.
			 obj.execute = (GameManager.LuaExecute)LuaScriptMgr.GetNetObject(L, 3, typeof(GameManager.LuaExecute));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// A Lua function is wrapped in a closure that captures this L and func, pushes its
			// single argument, and calls the function in protected mode.
			obj.execute = (arg0) => 
			{
				int top =func.BeginPCall();
				LuaScriptMgr.PushVarObject(L, arg0);
				func.PCall(top,1);
				func.EndPCall(top);
			};
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDelegate obj = (LuaDelegate)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);
			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name param");
			else
				LuaDLL.luaL_error(L, "attempt to index param on a nil value");
		}
		obj.param = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Execute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The argument count of 1 is only the self object.
		LuaDelegate obj = (LuaDelegate)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaDelegate");
		obj.Execute();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// With `as`, anything that is not a UnityEngine.Object becomes null, and the comparison
		// then uses Unity's == operator.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
