/*
 * Exposes UIInputField to Lua scripts through LuaInterface. Register hands a method table and a
 * field table to LuaScriptMgr.RegisterLib under the name "UIInputField", with
 * UnityEngine.UI.InputField given as the base type. Each entry is a static callback that reads its
 * arguments from the Lua stack L and returns how many values it pushed back. Field getters and
 * setters share one guard: they fetch the object in stack slot 1 and raise a Lua error when it is
 * null, and setters read the new value from slot 3. The method wrappers check the argument count
 * first and then forward to the instance.
 */
using System;
using LuaInterface;

public class UIInputFieldWrap
{
	/// <summary>
	/// Names Lua code can call, mapped to their callbacks; "New" raises an error, so scripts cannot
	/// construct this type, and "__eq" is the equality metamethod.
	/// </summary>
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("ValueChange", ValueChange),
		new LuaMethod("ValidateInput", ValidateInput),
		new LuaMethod("EndEdit", EndEdit),
		new LuaMethod("New", _CreateUIInputField),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each name pairs a getter with a setter, so Lua reads and writes of these members are routed
	/// to the callbacks below.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("controlID", get_controlID, set_controlID),
		new LuaField("uiMod", get_uiMod, set_uiMod),
		new LuaField("IsAutoClose", get_IsAutoClose, set_IsAutoClose),
		new LuaField("IsFilterEmoji", get_IsFilterEmoji, set_IsFilterEmoji),
	};

	public static void Register(IntPtr L)
	{
		// Nothing above is reachable from Lua until this runs for the given state.
		LuaScriptMgr.RegisterLib(L, "UIInputField", typeof(UIInputField), regs, fields, typeof(UnityEngine.UI.InputField));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUIInputField(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally; the return only fits the
		// callback signature.
		LuaDLL.luaL_error(L, "UIInputField class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// classType is declared at the end of the class, but static fields are initialized before
		// any static method runs, so it is set here.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_controlID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIInputField obj = (UIInputField)o;

		if (obj == null)
		{
			// A table in slot 1 means a script object without this member; anything else is
			// reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name controlID");
			else
				LuaDLL.luaL_error(L, "attempt to index controlID on a nil value");
		}

		// Reached only with a non-null obj, since the error branch does not return.
		LuaScriptMgr.Push(L, obj.controlID);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_uiMod(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIInputField obj = (UIInputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uiMod");
			else
				LuaDLL.luaL_error(L, "attempt to index uiMod on a nil value");
		}

		LuaScriptMgr.Push(L, obj.uiMod);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsAutoClose(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIInputField obj = (UIInputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsAutoClose");
			else
				LuaDLL.luaL_error(L, "attempt to index IsAutoClose on a nil value");
		}

		LuaScriptMgr.Push(L, obj.IsAutoClose);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsFilterEmoji(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIInputField obj = (UIInputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsFilterEmoji");
			else
				LuaDLL.luaL_error(L, "attempt to index IsFilterEmoji on a nil value");
		}

		LuaScriptMgr.Push(L, obj.IsFilterEmoji);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_controlID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIInputField obj = (UIInputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name controlID");
			else
				LuaDLL.luaL_error(L, "attempt to index controlID on a nil value");
		}

		// A Lua assignment passes (object, key, value), so the value is in slot 3; the cast
		// truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
		obj.controlID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_uiMod(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIInputField obj = (UIInputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uiMod");
			else
				LuaDLL.luaL_error(L, "attempt to index uiMod on a nil value");
		}

		// Reads slot 3 as a Unity object of type UIMod.
		obj.uiMod = (UIMod)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIMod));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_IsAutoClose(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIInputField obj = (UIInputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsAutoClose");
			else
				LuaDLL.luaL_error(L, "attempt to index IsAutoClose on a nil value");
		}

		obj.IsAutoClose = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_IsFilterEmoji(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIInputField obj = (UIInputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsFilterEmoji");
			else
				LuaDLL.luaL_error(L, "attempt to index IsFilterEmoji on a nil value");
		}

		obj.IsFilterEmoji = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ValueChange(IntPtr L)
	{
		// Two arguments: the instance and the string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIInputField obj = (UIInputField)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIInputField");
		string str = LuaScriptMgr.GetLuaString(L, 2);
		obj.ValueChange(str);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ValidateInput(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UIInputField obj = (UIInputField)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIInputField");
		string str = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Lua numbers arrive as doubles, so the code is narrowed through ushort to a UTF-16 char:
		// 65.0 becomes 65 and then 'A'.
		char arg2 = (char)(ushort)LuaScriptMgr.GetNumber(L, 4);
		char o = obj.ValidateInput(str, arg1, arg2);
		// Pushes the char ValidateInput returned as the single result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EndEdit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIInputField obj = (UIInputField)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIInputField");
		string str = LuaScriptMgr.GetLuaString(L, 2);
		obj.EndEdit(str);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// as yields null for values that are not Unity objects, so two such values compare equal
		// (null == null is true); the Unity == operator also treats a destroyed object as equal to
		// null.
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj == arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushed to Lua by GetClassType.
	/// </summary>
	static Type classType = typeof(UIInputField);
}
