/*
 * Exposes the UITextTimeCountdown component to Lua scripts. Register gathers method callbacks and
 * field getter/setter pairs and passes them to LuaScriptMgr.RegisterLib, with UIText given as the
 * parent type. Each callback reads its arguments from the Lua stack, where index 1 is the target
 * object, forwards the work to the C# object, and returns how many values it pushed back. Every
 * field accessor uses the same guard, which raises a Lua error when index 1 does not resolve to an
 * object. Setters read the new value from index 3, because a Lua assignment passes the object, the
 * key and the value.
 */
using System;
using LuaInterface;

public class UITextTimeCountdownWrap
{
	/// <summary>
	/// The strings in regs and fields are the names Lua scripts use. "New" is bound to a callback
	/// that always raises an error, so scripts cannot construct this type and have to work with
	/// instances they get from elsewhere.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Start", Start),
			new LuaMethod("Stop", Stop),
			new LuaMethod("ReStart", ReStart),
			new LuaMethod("Update", Update),
			new LuaMethod("SetTime", SetTime),
			new LuaMethod("New", _CreateUITextTimeCountdown),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// LeftTime is registered with a null setter, so Lua can only read it. The other eleven
		// fields can be both read and assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("uiMod", get_uiMod, set_uiMod),
			new LuaField("controlID", get_controlID, set_controlID),
			new LuaField("uiProgress", get_uiProgress, set_uiProgress),
			new LuaField("uiSlider", get_uiSlider, set_uiSlider),
			new LuaField("formatText", get_formatText, set_formatText),
			new LuaField("overText", get_overText, set_overText),
			new LuaField("playOnEable", get_playOnEable, set_playOnEable),
			new LuaField("Direct", get_Direct, set_Direct),
			new LuaField("Interval", get_Interval, set_Interval),
			new LuaField("Duration", get_Duration, set_Duration),
			new LuaField("PassTime", get_PassTime, set_PassTime),
			new LuaField("LeftTime", get_LeftTime, null),
		};

		// The final argument names UIText as the parent type for this registration, alongside the
		// method and field tables built above.
		LuaScriptMgr.RegisterLib(L, "UITextTimeCountdown", typeof(UITextTimeCountdown), regs, fields, typeof(UIText));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUITextTimeCountdown(IntPtr L)
	{
		// luaL_error raises a Lua error, so every call to New fails. The return statement exists
		// only to satisfy the method signature.
		LuaDLL.luaL_error(L, "UITextTimeCountdown class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type held in classType and reports one result to Lua.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_uiMod(IntPtr L)
	{
		// Index 1 holds the value being indexed. If it does not resolve to an object, a table
		// there yields "unknown member name" and any other Lua type yields "attempt to index ...
		// on a nil value". The same guard is repeated in every getter and setter below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uiMod");
			else
				LuaDLL.luaL_error(L, "attempt to index uiMod on a nil value");
		}

		// Returning 1 tells Lua that exactly one value, the field's current content, was pushed.
		LuaScriptMgr.Push(L, obj.uiMod);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_controlID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name controlID");
			else
				LuaDLL.luaL_error(L, "attempt to index controlID on a nil value");
		}

		LuaScriptMgr.Push(L, obj.controlID);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_uiProgress(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uiProgress");
			else
				LuaDLL.luaL_error(L, "attempt to index uiProgress on a nil value");
		}

		LuaScriptMgr.Push(L, obj.uiProgress);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_uiSlider(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uiSlider");
			else
				LuaDLL.luaL_error(L, "attempt to index uiSlider on a nil value");
		}

		LuaScriptMgr.Push(L, obj.uiSlider);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_formatText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name formatText");
			else
				LuaDLL.luaL_error(L, "attempt to index formatText on a nil value");
		}

		LuaScriptMgr.Push(L, obj.formatText);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_overText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name overText");
			else
				LuaDLL.luaL_error(L, "attempt to index overText on a nil value");
		}

		LuaScriptMgr.Push(L, obj.overText);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_playOnEable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name playOnEable");
			else
				LuaDLL.luaL_error(L, "attempt to index playOnEable on a nil value");
		}

		LuaScriptMgr.Push(L, obj.playOnEable);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Direct(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Direct");
			else
				LuaDLL.luaL_error(L, "attempt to index Direct on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Direct);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Interval(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Interval");
			else
				LuaDLL.luaL_error(L, "attempt to index Interval on a nil value");
		}

		// Interval is pushed as the C# value it holds. The setter below stores it as an Int32.
		LuaScriptMgr.Push(L, obj.Interval);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Duration");
			else
				LuaDLL.luaL_error(L, "attempt to index Duration on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Duration);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PassTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PassTime");
			else
				LuaDLL.luaL_error(L, "attempt to index PassTime on a nil value");
		}

		LuaScriptMgr.Push(L, obj.PassTime);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LeftTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name LeftTime");
			else
				LuaDLL.luaL_error(L, "attempt to index LeftTime on a nil value");
		}

		// LeftTime has only this getter. Lua code that wants to change the timing has to assign
		// PassTime or Duration, or call SetTime.
		LuaScriptMgr.Push(L, obj.LeftTime);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_uiMod(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uiMod");
			else
				LuaDLL.luaL_error(L, "attempt to index uiMod on a nil value");
		}

		// Stack index 3 is the assigned value. It is fetched as a Unity object of type UIMod and
		// cast.
		obj.uiMod = (UIMod)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIMod));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_controlID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name controlID");
			else
				LuaDLL.luaL_error(L, "attempt to index controlID on a nil value");
		}

		// GetNumber reads a Lua number, and the cast to Int32 drops any fractional part, so
		// assigning 2.9 stores 2.
		obj.controlID = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_uiProgress(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uiProgress");
			else
				LuaDLL.luaL_error(L, "attempt to index uiProgress on a nil value");
		}

		obj.uiProgress = (UIProgress)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIProgress));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_uiSlider(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uiSlider");
			else
				LuaDLL.luaL_error(L, "attempt to index uiSlider on a nil value");
		}

		obj.uiSlider = (UISlider)LuaScriptMgr.GetUnityObject(L, 3, typeof(UISlider));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_formatText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name formatText");
			else
				LuaDLL.luaL_error(L, "attempt to index formatText on a nil value");
		}

		// The string at index 3 replaces formatText directly, with no further processing here.
		obj.formatText = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_overText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name overText");
			else
				LuaDLL.luaL_error(L, "attempt to index overText on a nil value");
		}

		obj.overText = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_playOnEable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name playOnEable");
			else
				LuaDLL.luaL_error(L, "attempt to index playOnEable on a nil value");
		}

		// GetBoolean reads the assigned value at index 3 as a bool.
		obj.playOnEable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Direct(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Direct");
			else
				LuaDLL.luaL_error(L, "attempt to index Direct on a nil value");
		}

		// The value must arrive as a boxed DirectType object, such as one pushed by the DirectType
		// wrapper's LeftToRight, RightToLeft or IntToEnum. A plain Lua number is not converted
		// here.
		obj.Direct = (UITextTimeCountdown.DirectType)LuaScriptMgr.GetNetObject(L, 3, typeof(UITextTimeCountdown.DirectType));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Interval(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Interval");
			else
				LuaDLL.luaL_error(L, "attempt to index Interval on a nil value");
		}

		// Same truncation as controlID: a fractional Lua number loses its decimals when stored.
		obj.Interval = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Duration");
			else
				LuaDLL.luaL_error(L, "attempt to index Duration on a nil value");
		}

		// Duration is truncated to Int32 in the same way before it is stored.
		obj.Duration = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PassTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PassTime");
			else
				LuaDLL.luaL_error(L, "attempt to index PassTime on a nil value");
		}

		// PassTime is truncated to Int32 before it is stored.
		obj.PassTime = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		// CheckArgsCount requires exactly one argument, the object itself, as passed by Lua
		// colon-call syntax. GetUnityObjectSelf then resolves that argument to the component. The
		// method returns 0 because nothing is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITextTimeCountdown");
		obj.Start();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITextTimeCountdown");
		obj.Stop();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReStart(IntPtr L)
	{
		// Same single-argument contract as Start and Stop.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITextTimeCountdown");
		obj.ReStart();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		// Lets Lua drive Update explicitly with the same one-argument self call.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UITextTimeCountdown obj = (UITextTimeCountdown)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITextTimeCountdown");
		obj.Update();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetTime(IntPtr L)
	{
		// Expects the object plus two numbers. Each number is truncated to int and passed in stack
		// order, index 2 as the first argument and index 3 as the second.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UITextTimeCountdown obj = (UITextTimeCountdown)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITextTimeCountdown");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetTime(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Both operands are taken with "as UnityEngine.Object" and compared with
		// UnityEngine.Object's == operator. The single bool result is pushed back to Lua.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The Type pushed by GetClassType, computed once when the class is initialized.
	/// </summary>
	static Type classType = typeof(UITextTimeCountdown);
}
