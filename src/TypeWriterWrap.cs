/*
 * Exposes TypeWriter, a mesh effect component, to Lua scripts through LuaScriptMgr. Register
 * installs every callback below under the Lua name TypeWriter, so it must run before any script
 * touches that name. The field getters and setters share one lookup pattern: they read the
 * instance from stack slot 1 and raise a Lua error that tells a table with an unknown member apart
 * from a nil receiver. Method wrappers check the exact argument count, fetch self as a Unity
 * object and forward the call to the instance. Each callback returns how many values it left on
 * the Lua stack.
 */
using System;
using LuaInterface;

public class TypeWriterWrap
{
	public static void Register(IntPtr L)
	{
		// The method table maps Lua names to callbacks; "New" is routed to a function that only
		// raises an error, "__eq" gives Lua equality on instances, and BaseMeshEffect is passed as
		// the base type.
		LuaScriptMgr.RegisterLib(L, "TypeWriter", typeof(TypeWriter), new LuaMethod[]
		{
			new LuaMethod("ModifyMesh", ModifyMesh), 
			new LuaMethod("Play", Play), 
			new LuaMethod("OnFinish", OnFinish), 
			new LuaMethod("New", _CreateTypeWriter), 
			new LuaMethod("GetClassType", GetClassType), 
			new LuaMethod("__eq", Lua_Eq)
		}, new LuaField[]
		{
			new LuaField("playOnStart", get_playOnStart, set_playOnStart), 
			new LuaField("charsPerSecond", get_charsPerSecond, set_charsPerSecond), 
			new LuaField("delay", get_delay, set_delay), 
			new LuaField("speedRatio", get_speedRatio, set_speedRatio), 
			new LuaField("myEvent", get_myEvent, set_myEvent), 
			new LuaField("onFinish", get_onFinish, set_onFinish)
		}, typeof(UnityEngine.UI.BaseMeshEffect));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateTypeWriter(IntPtr L)
	{
		// Calling TypeWriter.New from Lua therefore always fails; instances cannot be built from
		// script through this binding.
		LuaDLL.luaL_error(L, "TypeWriter class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached System.Type, leaving one value on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_playOnStart(IntPtr L)
	{
		// Slot 1 holds the receiver of the field access; a null result covers both a table that is
		// not a TypeWriter and nil.
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetLuaObject(L, 1);
		if (typeWriter == null)
		{
			// A table here means the script indexed a Lua-side table for a name it lacks, so the
			// message reports an unknown member instead of a nil access.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playOnStart");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playOnStart on a nil value");
			}
		}
		// Booleans, ints and floats go through the plain Push overloads; each getter returns 1
		// because it leaves exactly one value.
		LuaScriptMgr.Push(L, typeWriter.playOnStart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_charsPerSecond(IntPtr L)
	{
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetLuaObject(L, 1);
		if (typeWriter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name charsPerSecond");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index charsPerSecond on a nil value");
			}
		}
		LuaScriptMgr.Push(L, typeWriter.charsPerSecond);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_delay(IntPtr L)
	{
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetLuaObject(L, 1);
		if (typeWriter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delay on a nil value");
			}
		}
		LuaScriptMgr.Push(L, typeWriter.delay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_speedRatio(IntPtr L)
	{
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetLuaObject(L, 1);
		if (typeWriter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speedRatio");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speedRatio on a nil value");
			}
		}
		LuaScriptMgr.Push(L, typeWriter.speedRatio);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_myEvent(IntPtr L)
	{
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetLuaObject(L, 1);
		if (typeWriter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name myEvent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index myEvent on a nil value");
			}
		}
		// myEvent is a UnityEvent, not a primitive, so it is pushed as a generic object.
		LuaScriptMgr.PushObject(L, typeWriter.myEvent);
		return 1;
	}

	/// <summary>
	/// onFinish is a Unity object and goes through the Push overload for Unity objects. It must
	/// match the GetUnityObject read in set_onFinish.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onFinish(IntPtr L)
	{
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetLuaObject(L, 1);
		if (typeWriter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onFinish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onFinish on a nil value");
			}
		}
		LuaScriptMgr.Push(L, typeWriter.onFinish);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_playOnStart(IntPtr L)
	{
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetLuaObject(L, 1);
		if (typeWriter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playOnStart");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playOnStart on a nil value");
			}
		}
		// The new value sits in slot 3, after the receiver in slot 1; setters return 0 since they
		// push nothing.
		typeWriter.playOnStart = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_charsPerSecond(IntPtr L)
	{
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetLuaObject(L, 1);
		if (typeWriter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name charsPerSecond");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index charsPerSecond on a nil value");
			}
		}
		// The cast truncates the Lua number toward zero, so 12.9 becomes 12 and -1.5 becomes -1.
		typeWriter.charsPerSecond = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_delay(IntPtr L)
	{
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetLuaObject(L, 1);
		if (typeWriter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delay on a nil value");
			}
		}
		// Lua numbers arrive as double and are narrowed to float here, keeping only about seven
		// significant digits.
		typeWriter.delay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_speedRatio(IntPtr L)
	{
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetLuaObject(L, 1);
		if (typeWriter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speedRatio");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speedRatio on a nil value");
			}
		}
		typeWriter.speedRatio = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_myEvent(IntPtr L)
	{
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetLuaObject(L, 1);
		if (typeWriter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name myEvent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index myEvent on a nil value");
			}
		}
		// The value is fetched as a .NET object checked against the UnityEvent type.
		typeWriter.myEvent = (UnityEngine.Events.UnityEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Events.UnityEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onFinish(IntPtr L)
	{
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetLuaObject(L, 1);
		if (typeWriter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onFinish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onFinish on a nil value");
			}
		}
		// Read through the Unity object accessor and then cast to LuaDelegate.
		typeWriter.onFinish = (LuaDelegate)LuaScriptMgr.GetUnityObject(L, 3, typeof(LuaDelegate));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ModifyMesh(IntPtr L)
	{
		// Exactly two arguments: the TypeWriter itself and the VertexHelper to pass on.
		LuaScriptMgr.CheckArgsCount(L, 2);
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TypeWriter");
		UnityEngine.UI.VertexHelper vh = (UnityEngine.UI.VertexHelper)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.UI.VertexHelper));
		// Nothing is returned to Lua, so the callback reports zero results.
		typeWriter.ModifyMesh(vh);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Play(IntPtr L)
	{
		// Only self is accepted; calling Play with any extra argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TypeWriter");
		typeWriter.Play();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TypeWriter");
		// Invokes the instance's own OnFinish method directly, not the onFinish field.
		typeWriter.OnFinish();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Anything that is not a UnityEngine.Object becomes null, and Unity's overloaded == also
		// treats destroyed objects as null, so two non-Unity values, or a destroyed object
		// compared with nil, test equal.
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool b = x == y;
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	/// <summary>
	/// Cached once so GetClassType pushes the same Type on each call.
	/// </summary>
	private static Type classType = typeof(TypeWriter);
}
