using LuaInterface;

/// <summary>
/// Binds the TypeWriter component to the Lua class "TypeWriter". Methods go in the first table and
/// get/set pairs in the second. BaseMeshEffect is named as the parent type.
/// </summary>
public class TypeWriterWrap
{
	public static void Register(System.IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "TypeWriter", typeof(TypeWriter), new LuaMethod[]
		{
			new LuaMethod("ModifyMesh", (LuaInterface.LuaCSFunction)TypeWriterWrap.ModifyMesh), 
			new LuaMethod("Play", (LuaInterface.LuaCSFunction)TypeWriterWrap.Play), 
			new LuaMethod("OnFinish", (LuaInterface.LuaCSFunction)TypeWriterWrap.OnFinish), 
			new LuaMethod("New", (LuaInterface.LuaCSFunction)TypeWriterWrap._CreateTypeWriter), 
			new LuaMethod("GetClassType", (LuaInterface.LuaCSFunction)TypeWriterWrap.GetClassType), 
			new LuaMethod("__eq", (LuaInterface.LuaCSFunction)TypeWriterWrap.Lua_Eq)
		}, new LuaField[]
		{
			new LuaField("playOnStart", (LuaInterface.LuaCSFunction)TypeWriterWrap.get_playOnStart, (LuaInterface.LuaCSFunction)TypeWriterWrap.set_playOnStart), 
			new LuaField("charsPerSecond", (LuaInterface.LuaCSFunction)TypeWriterWrap.get_charsPerSecond, (LuaInterface.LuaCSFunction)TypeWriterWrap.set_charsPerSecond), 
			new LuaField("delay", (LuaInterface.LuaCSFunction)TypeWriterWrap.get_delay, (LuaInterface.LuaCSFunction)TypeWriterWrap.set_delay), 
			new LuaField("speedRatio", (LuaInterface.LuaCSFunction)TypeWriterWrap.get_speedRatio, (LuaInterface.LuaCSFunction)TypeWriterWrap.set_speedRatio), 
			new LuaField("myEvent", (LuaInterface.LuaCSFunction)TypeWriterWrap.get_myEvent, (LuaInterface.LuaCSFunction)TypeWriterWrap.set_myEvent), 
			new LuaField("onFinish", (LuaInterface.LuaCSFunction)TypeWriterWrap.get_onFinish, (LuaInterface.LuaCSFunction)TypeWriterWrap.set_onFinish)
		}, typeof(UnityEngine.UI.BaseMeshEffect));
	}

	/// <summary>
	/// "New" always raises a Lua error. TypeWriter derives from a Unity component type, so script
	/// code can only reach existing instances.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateTypeWriter(System.IntPtr L)
	{
		LuaInterface.LuaDLL.luaL_error(L, "TypeWriter class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Index 1 is the indexed object. A null result means a plain Lua table without this member, or
	/// a nil value. The two get different error messages.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_playOnStart(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TypeWriter typeWriter = (TypeWriter)obj;
		if (typeWriter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name playOnStart");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index playOnStart on a nil value");
			}
		}
		LuaScriptMgr.Push(L, typeWriter.playOnStart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_charsPerSecond(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TypeWriter typeWriter = (TypeWriter)obj;
		if (typeWriter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name charsPerSecond");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index charsPerSecond on a nil value");
			}
		}
		LuaScriptMgr.Push(L, typeWriter.charsPerSecond);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_delay(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TypeWriter typeWriter = (TypeWriter)obj;
		if (typeWriter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name delay");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index delay on a nil value");
			}
		}
		LuaScriptMgr.Push(L, typeWriter.delay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_speedRatio(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TypeWriter typeWriter = (TypeWriter)obj;
		if (typeWriter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name speedRatio");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index speedRatio on a nil value");
			}
		}
		LuaScriptMgr.Push(L, typeWriter.speedRatio);
		return 1;
	}

	/// <summary>
	/// UnityEvent is not a UnityEngine.Object, so it goes through PushObject rather than the Unity
	/// object overload.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_myEvent(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TypeWriter typeWriter = (TypeWriter)obj;
		if (typeWriter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name myEvent");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index myEvent on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, typeWriter.myEvent);
		return 1;
	}

	/// <summary>
	/// The cast to UnityEngine.Object selects the Push overload for Unity objects. It must match
	/// the GetUnityObject read in set_onFinish.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onFinish(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TypeWriter typeWriter = (TypeWriter)obj;
		if (typeWriter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name onFinish");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index onFinish on a nil value");
			}
		}
		LuaScriptMgr.Push(L, (UnityEngine.Object)typeWriter.onFinish);
		return 1;
	}

	/// <summary>
	/// As a __newindex handler, the stack holds object, key and value. The new value is therefore
	/// at index 3, not 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_playOnStart(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TypeWriter typeWriter = (TypeWriter)obj;
		if (typeWriter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name playOnStart");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index playOnStart on a nil value");
			}
		}
		typeWriter.playOnStart = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_charsPerSecond(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TypeWriter typeWriter = (TypeWriter)obj;
		if (typeWriter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name charsPerSecond");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index charsPerSecond on a nil value");
			}
		}
		// Lua numbers are doubles, so the int cast truncates toward zero. For example, 12.9
		// becomes 12 and -0.5 becomes 0.
		typeWriter.charsPerSecond = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_delay(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TypeWriter typeWriter = (TypeWriter)obj;
		if (typeWriter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name delay");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index delay on a nil value");
			}
		}
		// The double is narrowed to float, so precision beyond float is dropped.
		typeWriter.delay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_speedRatio(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TypeWriter typeWriter = (TypeWriter)obj;
		if (typeWriter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name speedRatio");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index speedRatio on a nil value");
			}
		}
		typeWriter.speedRatio = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_myEvent(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TypeWriter typeWriter = (TypeWriter)obj;
		if (typeWriter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name myEvent");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index myEvent on a nil value");
			}
		}
		typeWriter.myEvent = (UnityEngine.Events.UnityEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Events.UnityEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onFinish(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TypeWriter typeWriter = (TypeWriter)obj;
		if (typeWriter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name onFinish");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index onFinish on a nil value");
			}
		}
		// Read as a Unity object of type LuaDelegate, the same type get_onFinish pushes back.
		typeWriter.onFinish = (LuaDelegate)(object)LuaScriptMgr.GetUnityObject(L, 3, typeof(LuaDelegate));
		return 0;
	}

	/// <summary>
	/// Expects exactly two arguments: the component as self and a VertexHelper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ModifyMesh(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TypeWriter");
		UnityEngine.UI.VertexHelper vh = (UnityEngine.UI.VertexHelper)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.UI.VertexHelper));
		typeWriter.ModifyMesh(vh);
		return 0;
	}

	/// <summary>
	/// Takes only self. Any extra argument fails the count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Play(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TypeWriter");
		typeWriter.Play();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnFinish(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TypeWriter typeWriter = (TypeWriter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TypeWriter");
		typeWriter.OnFinish();
		return 0;
	}

	/// <summary>
	/// Uses UnityEngine.Object equality, under which a destroyed object compares equal to null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool b = x == y;
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	/// <summary>
	/// Returned by GetClassType so scripts can pass the exact .NET type where one is required.
	/// </summary>
	private static System.Type classType = typeof(TypeWriter);
}
