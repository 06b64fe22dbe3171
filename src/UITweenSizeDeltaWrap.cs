/*
 * Exposes the UITweenSizeDelta component to Lua. Register binds the callable methods and the
 * from/to accessors under the Lua name "UITweenSizeDelta" and names UITween as the base type. Each
 * callback reads its arguments from the Lua stack, calls into the component, and returns how many
 * values it pushed back.
 */
using System;
using LuaInterface;

public class UITweenSizeDeltaWrap
{
	public static void Register(IntPtr L)
	{
		// "New" is bound to _CreateUITweenSizeDelta and "__eq" to Lua_Eq, so == between two
		// wrapped objects in Lua is answered by Lua_Eq.
		LuaMethod[] methods = new LuaMethod[]{new LuaMethod("ToInit", ToInit), new LuaMethod("Play", Play), new LuaMethod("New", _CreateUITweenSizeDelta), new LuaMethod("GetClassType", GetClassType), new LuaMethod("__eq", Lua_Eq)};
		LuaField[] fields = new LuaField[]{new LuaField("from", get_from, set_from), new LuaField("to", get_to, set_to)};
		LuaScriptMgr.RegisterLib(L, "UITweenSizeDelta", typeof(UITweenSizeDelta), methods, fields, typeof(UITween));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateUITweenSizeDelta(IntPtr L)
	{
		// Construction from Lua is refused with a Lua error, so instances have to be obtained some
		// other way; the 0 is the count of pushed results.
		LuaDLL.luaL_error(L, "UITweenSizeDelta class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_from(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITweenSizeDelta self = (UITweenSizeDelta)obj;

		// A null self is turned into a Lua error. A table in slot 1 yields the unknown-member
		// message; any other value yields the nil-index message.
		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name from");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index from on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.from);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_to(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITweenSizeDelta self = (UITweenSizeDelta)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name to");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index to on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.to);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_from(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITweenSizeDelta self = (UITweenSizeDelta)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name from");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index from on a nil value");
			}
		}

		// The new value is read from stack slot 3 as a Vector2; slot 2 is not read here. Returning
		// 0 pushes nothing back.
		self.from = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_to(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITweenSizeDelta self = (UITweenSizeDelta)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name to");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index to on a nil value");
			}
		}

		self.to = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ToInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// CheckArgsCount checks for one argument, the component itself, which GetUnityObjectSelf
		// fetches from slot 1 under the given type name.
		UITweenSizeDelta self = (UITweenSizeDelta)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITweenSizeDelta");
		self.ToInit();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UITweenSizeDelta self = (UITweenSizeDelta)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITweenSizeDelta");
		// Slot 2 carries the boolean that is passed straight to UITweenSizeDelta.Play.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		self.Play(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both sides are cast to UnityEngine.Object and compared with Unity's overloaded ==. A
		// value that is not a UnityEngine.Object becomes null, so two such values compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached type that GetClassType pushes; as a static initializer it is set before any callback
	/// of this class runs.
	/// </summary>
	private static Type classType = typeof(UITweenSizeDelta);
}
