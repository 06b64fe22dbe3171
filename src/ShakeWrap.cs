/*
 * Exposes the Shake MonoBehaviour to Lua through LuaInterface. Register hands a table of callable
 * methods and a table of property accessors to LuaScriptMgr.RegisterLib under the name "Shake",
 * with MonoBehaviour as the base type. Each callback receives the Lua state, reads its arguments
 * from numbered stack slots, acts on the Shake instance, and returns how many values it pushed
 * back to Lua. Every getter and setter uses the same guard: it takes the receiver from slot 1 and
 * raises a Lua error naming the member when no object comes back. Play chooses between its two
 * overloads by counting the arguments.
 */
using System;
using LuaInterface;

public class ShakeWrap
{
	public static void Register(IntPtr L)
	{
		// These are the methods Lua scripts can call. "New" is bound to _CreateShake, which only
		// raises an error, so scripts cannot construct a Shake this way. "__eq" supplies Lua's
		// equality test for wrapped objects.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Play", Play),
			new LuaMethod("Stop", Stop),
			new LuaMethod("New", _CreateShake),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field pairs a getter with a setter, so a Lua read or assignment such as
		// shake.shakeTime = 2 is routed to the matching static callback below.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("target", get_target, set_target),
			new LuaField("playOnEnable", get_playOnEnable, set_playOnEnable),
			new LuaField("shakeDelay", get_shakeDelay, set_shakeDelay),
			new LuaField("shakeStrength", get_shakeStrength, set_shakeStrength),
			new LuaField("shakeRate", get_shakeRate, set_shakeRate),
			new LuaField("shakeTime", get_shakeTime, set_shakeTime),
		};

		LuaScriptMgr.RegisterLib(L, "Shake", typeof(Shake), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateShake(IntPtr L)
	{
		// Raises a Lua error instead of creating an instance. The return statement only satisfies
		// the C# signature.
		LuaDLL.luaL_error(L, "Shake class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type from classType and returns 1, the number of values left on the
		// stack for Lua.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target(IntPtr L)
	{
		// Slot 1 holds the object being indexed. A null result means there is no usable receiver
		// for the member.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Shake o = (Shake)obj;

		if (o == null)
		{
			// Uses the Lua type of slot 1 to pick the error message. A table means the member is
			// unknown on that value; anything else is reported as indexing a nil value.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name target");
			else
				LuaDLL.luaL_error(L, "attempt to index target on a nil value");
		}

		// Pushes the member's value and returns 1, the single result Lua receives from the
		// property read.
		LuaScriptMgr.Push(L, o.target);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_playOnEnable(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Shake o = (Shake)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name playOnEnable");
			else
				LuaDLL.luaL_error(L, "attempt to index playOnEnable on a nil value");
		}

		LuaScriptMgr.Push(L, o.playOnEnable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shakeDelay(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Shake o = (Shake)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name shakeDelay");
			else
				LuaDLL.luaL_error(L, "attempt to index shakeDelay on a nil value");
		}

		LuaScriptMgr.Push(L, o.shakeDelay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shakeStrength(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Shake o = (Shake)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name shakeStrength");
			else
				LuaDLL.luaL_error(L, "attempt to index shakeStrength on a nil value");
		}

		LuaScriptMgr.Push(L, o.shakeStrength);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shakeRate(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Shake o = (Shake)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name shakeRate");
			else
				LuaDLL.luaL_error(L, "attempt to index shakeRate on a nil value");
		}

		LuaScriptMgr.Push(L, o.shakeRate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shakeTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Shake o = (Shake)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name shakeTime");
			else
				LuaDLL.luaL_error(L, "attempt to index shakeTime on a nil value");
		}

		LuaScriptMgr.Push(L, o.shakeTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Shake o = (Shake)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name target");
			else
				LuaDLL.luaL_error(L, "attempt to index target on a nil value");
		}

		// The new value is read from slot 3, and slot 2 is not read here. GetUnityObject is asked
		// for a Transform, and the result is cast to that type.
		o.target = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_playOnEnable(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Shake o = (Shake)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name playOnEnable");
			else
				LuaDLL.luaL_error(L, "attempt to index playOnEnable on a nil value");
		}

		// Reads slot 3 as a boolean and stores it directly.
		o.playOnEnable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shakeDelay(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Shake o = (Shake)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name shakeDelay");
			else
				LuaDLL.luaL_error(L, "attempt to index shakeDelay on a nil value");
		}

		// Lua numbers arrive as double and are narrowed to float to fit the field, so precision
		// beyond float is dropped.
		o.shakeDelay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shakeStrength(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Shake o = (Shake)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name shakeStrength");
			else
				LuaDLL.luaL_error(L, "attempt to index shakeStrength on a nil value");
		}

		o.shakeStrength = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shakeRate(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Shake o = (Shake)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name shakeRate");
			else
				LuaDLL.luaL_error(L, "attempt to index shakeRate on a nil value");
		}

		o.shakeRate = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shakeTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Shake o = (Shake)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name shakeTime");
			else
				LuaDLL.luaL_error(L, "attempt to index shakeTime on a nil value");
		}

		o.shakeTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		// The count includes the receiver. shake:Play() gives 1, and shake:Play(a, b, c) gives 4.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// The no-argument overload takes only the receiver from slot 1.
			Shake obj = (Shake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Shake");
			obj.Play();
			return 0;
		}
		else if (count == 4)
		{
			Shake obj = (Shake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Shake");
			// Slots 2 to 4 become the three float arguments, in the order they were passed from
			// Lua.
			System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
			System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			System.Single arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			obj.Play(arg0, arg1, arg2);
			return 0;
		}

		// Any other count, for example 2 or 3, matches neither overload and raises an error.
		LuaDLL.luaL_error(L, "invalid arguments to method: Shake.Play");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		// Stop accepts exactly one argument, the receiver, and nothing else.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Shake obj = (Shake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Shake");
		obj.Stop();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast gives null for values that are not UnityEngine.Object, so two such values
		// compare as equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded == operator, under which a destroyed object
		// compares equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Holds the Type that GetClassType pushes. It is set once by the static field initializer.
	/// </summary>
	static Type classType = typeof(Shake);
}
