/*
 * Binds the UITween component to Lua using the same wrapper pattern. Register lists six callable
 * methods and ten fields, pairing each field with a getter and, except for isPlaying, a setter,
 * and registers them under "UITween" with MonoBehaviour as the base type. Every accessor fetches
 * the component from stack slot 1 and raises a Lua error when it is null. A getter then pushes the
 * field value and returns 1, while a setter reads the new value from slot 3 and returns 0. Enum
 * fields cross as .NET objects, numbers are cast down to int or float, and onFinish accepts either
 * a delegate object or a Lua function wrapped in a delegate.
 */
using System;
using LuaInterface;

public class UITweenWrap
{
	public static void Register(IntPtr L)
	{
		// No setter is registered for the isPlaying field, so Lua can read it but not assign it;
		// IsPlaying is also offered as a method call.
		LuaMethod[] methods = new LuaMethod[]{new LuaMethod("ToInit", ToInit), new LuaMethod("Play", Play), new LuaMethod("IsPlaying", IsPlaying), new LuaMethod("New", _CreateUITween), new LuaMethod("GetClassType", GetClassType), new LuaMethod("__eq", Lua_Eq)};		LuaField[] fields = new LuaField[]{new LuaField("onFinish", get_onFinish, set_onFinish), new LuaField("controlID", get_controlID, set_controlID), new LuaField("uiMod", get_uiMod, set_uiMod), new LuaField("ease", get_ease, set_ease), new LuaField("duration", get_duration, set_duration), new LuaField("loop", get_loop, set_loop), new LuaField("loopType", get_loopType, set_loopType), new LuaField("delay", get_delay, set_delay), new LuaField("playOnEnable", get_playOnEnable, set_playOnEnable), new LuaField("isPlaying", get_isPlaying, null)};		LuaScriptMgr.RegisterLib(L, "UITween", typeof(UITween), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateUITween(IntPtr L)
	{
		// Refusing "New" keeps Lua from creating a UITween directly; the error message names the
		// class.
		LuaDLL.luaL_error(L, "UITween class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onFinish(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		// This guard is shared by every accessor: a missing component becomes a Lua error whose
		// text depends on whether slot 1 holds a table (unknown member) or some other value
		// (indexing nil).
		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onFinish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onFinish on a nil value");
			}
		}

		// The stored delegate is returned as it is, so a Lua function assigned earlier comes back
		// as the wrapping lambda built in set_onFinish, not as the original function.
		LuaScriptMgr.Push(L, self.onFinish);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_controlID(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name controlID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index controlID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.controlID);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_uiMod(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uiMod");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uiMod on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.uiMod);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ease(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ease");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ease on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.ease);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_duration(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.duration);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_loop(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loop on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.loop);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_loopType(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loopType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loopType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.loopType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_delay(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delay on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.delay);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_playOnEnable(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playOnEnable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playOnEnable on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.playOnEnable);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isPlaying(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isPlaying");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isPlaying on a nil value");
			}
		}

		// This field is read-only: its setter slot in Register is null.
		LuaScriptMgr.Push(L, self.isPlaying);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onFinish(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onFinish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onFinish on a nil value");
			}
		}

		// The type of the value decides the path. Anything but a Lua function is converted by
		// GetNetObject into a UITween.OnFinish delegate, while a Lua function is wrapped in a new
		// delegate.
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 self.onFinish = (UITween.OnFinish)LuaScriptMgr.GetNetObject(L, 3, typeof(UITween.OnFinish));
		}
		else
		{
			// The lambda captures both the LuaFunction and L, so each later invocation of the
			// delegate calls the function on the same Lua state that was used for the assignment.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			self.onFinish = (arg0, arg1) =>
			{
				// BeginPCall records the stack top. The two delegate arguments are pushed in
				// order, PCall runs with an argument count of 2, and EndPCall is handed the same
				// top so the stack can be restored.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, arg0);
				LuaScriptMgr.Push(L, arg1);
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_controlID(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name controlID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index controlID on a nil value");
			}
		}

		// Lua numbers arrive as double, and the int cast drops the fraction toward zero: 2.9
		// becomes 2 and -2.9 becomes -2.
		self.controlID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_uiMod(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uiMod");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uiMod on a nil value");
			}
		}

		// uiMod goes through GetUnityObject with the UIMod type, unlike the enum fields below,
		// which use GetNetObject.
		self.uiMod = (UIMod)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIMod));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ease(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ease");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ease on a nil value");
			}
		}

		// Ease has to be passed from Lua as the boxed enum value; GetNetObject is asked for
		// DG.Tweening.Ease and the result is unboxed by the cast.
		self.ease = (DG.Tweening.Ease)LuaScriptMgr.GetNetObject(L, 3, typeof(DG.Tweening.Ease));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_duration(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}

		// The value is narrowed from double to float, so a Lua value such as 0.1 is stored as the
		// nearest float.
		self.duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_loop(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loop on a nil value");
			}
		}

		// loop is truncated to int in the same way as controlID.
		self.loop = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_loopType(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loopType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loopType on a nil value");
			}
		}

		// Follows the same boxed-enum path as ease, this time for DG.Tweening.LoopType.
		self.loopType = (DG.Tweening.LoopType)LuaScriptMgr.GetNetObject(L, 3, typeof(DG.Tweening.LoopType));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_delay(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delay on a nil value");
			}
		}

		self.delay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_playOnEnable(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UITween self = (UITween)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playOnEnable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playOnEnable on a nil value");
			}
		}

		// Slot 3 is read as a boolean for the flag, as in the other setters that skip slot 2.
		self.playOnEnable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ToInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Method calls differ from field access: after CheckArgsCount checks for one argument,
		// GetUnityObjectSelf reads slot 1 instead of GetLuaObject followed by the null guard.
		UITween self = (UITween)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITween");
		self.ToInit();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		// Two arguments are expected: the component, and a boolean in slot 2 that is passed on to
		// UITween.Play.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UITween self = (UITween)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITween");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		self.Play(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsPlaying(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UITween self = (UITween)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITween");
		// The result is pushed as a single boolean, hence the return of 1.
		bool o = self.IsPlaying();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Equality uses Unity's overloaded == on UnityEngine.Object, so two wrappers of the same
		// component compare equal. Values that are not Unity objects are cast to null before the
		// comparison.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Type object returned to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(UITween);
}
