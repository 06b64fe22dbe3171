/*
 * Exposes the AudioSourceAgent component to Lua scripts. Register hands LuaScriptMgr a table of
 * method callbacks and a table of field getter/setter pairs under the name "AudioSourceAgent",
 * with MonoBehaviour as the base type. Each callback takes the raw Lua state, reads its arguments
 * from fixed stack slots (slot 1 is always the receiver), and returns how many values it pushed
 * back. Field accessors share one guard: a missing receiver raises a Lua error before any member
 * is touched.
 */
using System;
using UnityEngine;
using LuaInterface;

public class AudioSourceAgentWrap
{
	/// <summary>
	/// Must run once per Lua state before scripts touch AudioSourceAgent; until then none of the
	/// callbacks below are reachable from Lua.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Lua-visible names map to the static callbacks; "New" is bound to a callback that only
		// raises an error, and "__eq" is the equality metamethod.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("Play", Play),
			new LuaMethod("Stop", Stop),
			new LuaMethod("OnSwitchChanged", OnSwitchChanged),
			new LuaMethod("New", _CreateAudioSourceAgent),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter with a setter; AudioSource is given a null setter, so Lua can
		// read it but not assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("playOnEnable", get_playOnEnable, set_playOnEnable),
			new LuaField("audioType", get_audioType, set_audioType),
			new LuaField("mode", get_mode, set_mode),
			new LuaField("fadeTime", get_fadeTime, set_fadeTime),
			new LuaField("clip", get_clip, set_clip),
			new LuaField("volume", get_volume, set_volume),
			new LuaField("AudioSource", get_AudioSource, null),
		};

		// Passing MonoBehaviour as the base type lets the registration treat an AudioSourceAgent
		// as a MonoBehaviour on the Lua side.
		LuaScriptMgr.RegisterLib(L, "AudioSourceAgent", typeof(AudioSourceAgent), methods, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateAudioSourceAgent(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return, so calling New from Lua always fails
		// and the return below is never reached.
		LuaDLL.luaL_error(L, "AudioSourceAgent class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached once so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(AudioSourceAgent);

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes exactly one value, which matches the returned count of 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_playOnEnable(IntPtr L)
	{
		// Slot 1 holds the receiver of the field access; GetLuaObject maps it back to the C#
		// object, or yields null when there is none.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioSourceAgent obj = (AudioSourceAgent)o;

		if (obj == null)
		{
			// A Lua table in slot 1 with no matching C# object is reported as an unknown member,
			// while anything else (nil, for instance) is reported as indexing nil.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playOnEnable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playOnEnable on a nil value");
			}
		}

		// Only reached with a non-null obj, because luaL_error in the branches above does not
		// return.
		LuaScriptMgr.Push(L, obj.playOnEnable);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_audioType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioSourceAgent obj = (AudioSourceAgent)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name audioType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index audioType on a nil value");
			}
		}

		// The enum value is pushed through the general object overload of Push.
		LuaScriptMgr.Push(L, obj.audioType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_mode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioSourceAgent obj = (AudioSourceAgent)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mode);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_fadeTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioSourceAgent obj = (AudioSourceAgent)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fadeTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fadeTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fadeTime);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_clip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioSourceAgent obj = (AudioSourceAgent)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clip on a nil value");
			}
		}

		// The clip reference is pushed as-is; it may be null if no clip is assigned.
		LuaScriptMgr.Push(L, obj.clip);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_volume(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioSourceAgent obj = (AudioSourceAgent)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name volume");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index volume on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.volume);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_AudioSource(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioSourceAgent obj = (AudioSourceAgent)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AudioSource");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AudioSource on a nil value");
			}
		}

		// Read-only from Lua, since its registration above supplies no setter.
		LuaScriptMgr.Push(L, obj.AudioSource);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_playOnEnable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioSourceAgent obj = (AudioSourceAgent)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playOnEnable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playOnEnable on a nil value");
			}
		}

		// Setters take the new value from slot 3 and push nothing, hence the return of 0.
		obj.playOnEnable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_audioType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioSourceAgent obj = (AudioSourceAgent)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name audioType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index audioType on a nil value");
			}
		}

		// GetNetObject converts slot 3 to the AudioManager.AudioType enum before it is cast and
		// stored.
		obj.audioType = (AudioManager.AudioType)LuaScriptMgr.GetNetObject(L, 3, typeof(AudioManager.AudioType));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_mode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioSourceAgent obj = (AudioSourceAgent)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mode on a nil value");
			}
		}

		obj.mode = (AudioSourceAgent.PlayMode)LuaScriptMgr.GetNetObject(L, 3, typeof(AudioSourceAgent.PlayMode));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_fadeTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioSourceAgent obj = (AudioSourceAgent)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fadeTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fadeTime on a nil value");
			}
		}

		// Lua numbers arrive as double and are narrowed to float, so 0.1 is stored as the nearest
		// float, about 0.1000000015.
		obj.fadeTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_clip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioSourceAgent obj = (AudioSourceAgent)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clip on a nil value");
			}
		}

		// GetUnityObject is asked for an AudioClip, so slot 3 must hold a Unity object of that
		// type.
		obj.clip = (UnityEngine.AudioClip)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioClip));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_volume(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioSourceAgent obj = (AudioSourceAgent)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name volume");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index volume on a nil value");
			}
		}

		// Same conversion as fadeTime: the double from slot 3 is narrowed to float.
		obj.volume = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int OnDestroy(IntPtr L)
	{
		// Exactly one argument, the receiver, is accepted, so Lua must call it with colon syntax.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf resolves slot 1 to the component; the type name is passed along for
		// its error reporting.
		AudioSourceAgent obj = (AudioSourceAgent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioSourceAgent");
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Play(IntPtr L)
	{
		// Same single-receiver pattern as OnDestroy; the call forwards to the component and
		// returns nothing to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AudioSourceAgent obj = (AudioSourceAgent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioSourceAgent");
		obj.Play();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Stop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AudioSourceAgent obj = (AudioSourceAgent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioSourceAgent");
		obj.Stop();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int OnSwitchChanged(IntPtr L)
	{
		// Three slots are required: the receiver, an AudioManager.AudioType in slot 2 and a
		// boolean in slot 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		AudioSourceAgent obj = (AudioSourceAgent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioSourceAgent");
		AudioManager.AudioType arg0 = (AudioManager.AudioType)LuaScriptMgr.GetNetObject(L, 2, typeof(AudioManager.AudioType));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.OnSwitchChanged(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for any value that is not a UnityEngine.Object, so two such
		// values compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == is used here, so a destroyed component compares equal to null
		// rather than only to itself.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
