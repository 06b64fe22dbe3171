/*
 * Exposes UIPopWindow to Lua scripts. Register gathers the method callbacks and the field
 * getter/setter pairs, then passes them to LuaScriptMgr.RegisterLib under the name "UIPopWindow",
 * with MonoBehaviour as the base type. Every callback takes the Lua state, reads its instance from
 * stack slot 1 and returns the number of values it pushed. Setters read their new value from slot
 * 3.
 */
using System;
using LuaInterface;

public class UIPopWindowWrap
{
	public static void Register(IntPtr L)
	{
		// Maps the names Lua sees to callbacks. "New" is bound to a function that only raises an
		// error, so Lua can only work with existing instances.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Pop", Pop),
			new LuaMethod("New", _CreateUIPopWindow),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter with a setter. currCount passes null as its setter, which
		// leaves it read-only from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("uiMod", get_uiMod, set_uiMod),
			new LuaField("controlID", get_controlID, set_controlID),
			new LuaField("lifeTime", get_lifeTime, set_lifeTime),
			new LuaField("space", get_space, set_space),
			new LuaField("currCount", get_currCount, null),
		};

		// Passing MonoBehaviour as the base type tells RegisterLib what UIPopWindow derives from.
		LuaScriptMgr.RegisterLib(L, "UIPopWindow", typeof(UIPopWindow), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIPopWindow(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return below is never
		// reached.
		LuaDLL.luaL_error(L, "UIPopWindow class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached classType field, which is typeof(UIPopWindow), as one result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiMod(IntPtr L)
	{
		// The getters and setters share this guard. If slot 1 does not hold a UIPopWindow, the
		// error depends on its Lua type: a table gets "unknown member name", and anything else
		// gets "attempt to index ... on a nil value".
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPopWindow v = (UIPopWindow)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uiMod");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uiMod on a nil value");
			}
		}

		// Only reached with a non-null instance, because luaL_error above ends the call.
		LuaScriptMgr.Push(L, v.uiMod);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_controlID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPopWindow v = (UIPopWindow)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name controlID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index controlID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.controlID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lifeTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPopWindow v = (UIPopWindow)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lifeTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lifeTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.lifeTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_space(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPopWindow v = (UIPopWindow)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name space");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index space on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.space);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPopWindow v = (UIPopWindow)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name currCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index currCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.currCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uiMod(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPopWindow v = (UIPopWindow)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uiMod");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uiMod on a nil value");
			}
		}

		// The value comes from slot 3 and is converted as a Unity object of type UIMod. A setter
		// pushes nothing, so it returns 0.
		v.uiMod = (UIMod)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIMod));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_controlID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPopWindow v = (UIPopWindow)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name controlID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index controlID on a nil value");
			}
		}

		// The explicit cast truncates the Lua number toward zero, so 2.9 becomes 2 and -2.9
		// becomes -2.
		v.controlID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lifeTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPopWindow v = (UIPopWindow)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lifeTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lifeTime on a nil value");
			}
		}

		// The Lua number arrives as a double and is narrowed to float, so precision may be lost.
		v.lifeTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_space(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPopWindow v = (UIPopWindow)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name space");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index space on a nil value");
			}
		}

		v.space = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Exactly one argument, the receiver, is required. GetUnityObjectSelf fetches it from slot
		// 1.
		UIPopWindow obj = (UIPopWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIPopWindow");
		// The Transform returned by Pop is pushed back to Lua as the single result.
		UnityEngine.Transform o = obj.Pop();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" casts yield null for values that are not Unity objects, so two such values
		// compare equal. The comparison uses UnityEngine.Object's overloaded ==, not plain
		// reference equality.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1==obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Computed once and reused by GetClassType.
	/// </summary>
	static Type classType = typeof(UIPopWindow);
}
