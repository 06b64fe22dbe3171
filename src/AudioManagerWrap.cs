/*
 * Exposes the Unity component AudioManager to Lua scripts through LuaInterface. Register pairs
 * Lua-visible names with the static callbacks below and passes them to LuaScriptMgr.RegisterLib,
 * with MonoBehaviour as the base type. Most callbacks read the instance from Lua stack index 1 and
 * later arguments from index 2 onward, call the matching AudioManager member, push any result and
 * return how many values they pushed. Property accessors raise a Lua error when index 1 is not an
 * AudioManager, and overloaded methods choose a branch from the argument count and, for some, the
 * argument types.
 */
using System;
using LuaInterface;

public class AudioManagerWrap
{
	public static void Register(IntPtr L)
	{
		// "New" is bound to _CreateAudioManager, which only raises an error, so Lua scripts cannot
		// construct this component and must get an existing instance.
		LuaMethod[] _regs0 = new LuaMethod[]
		{
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("Play", Play),
			new LuaMethod("SetAudioSwitch", SetAudioSwitch),
			new LuaMethod("PlayAudio", PlayAudio),
			new LuaMethod("GetAudioClip", GetAudioClip),
			new LuaMethod("GetAudioObject", GetAudioObject),
			new LuaMethod("SetChannelVolume", SetChannelVolume),
			new LuaMethod("New", _CreateAudioManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// AudioSwitches and AudioRoot have a null setter, so Lua can read them but not assign
		// them.
		LuaField[] _regs1 = new LuaField[]
		{
			new LuaField("OnSwitchChanged", get_OnSwitchChanged, set_OnSwitchChanged),
			new LuaField("MainVoice", get_MainVoice, set_MainVoice),
			new LuaField("AudioSwitches", get_AudioSwitches, null),
			new LuaField("AudioRoot", get_AudioRoot, null)
		};
		LuaScriptMgr.RegisterLib(L, "AudioManager", typeof(AudioManager), _regs0, _regs1, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateAudioManager(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return to this method, so the following
		// return only satisfies C#'s need for a value.
		LuaDLL.luaL_error(L, "AudioManager class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached Type object that GetClassType pushes to Lua.
	/// </summary>
	static Type classType = typeof(AudioManager);

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnSwitchChanged(IntPtr L)
	{
		// OnSwitchChanged is static, so no instance is read from the stack and the getter works
		// whatever index 1 holds.
		LuaScriptMgr.Push(L, AudioManager.OnSwitchChanged);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MainVoice(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioManager obj = (AudioManager)o;

		// A null object means index 1 is not an AudioManager. A table there is reported as an
		// unknown member and anything else as indexing nil. Because luaL_error does not return,
		// the dereference below is never reached with null.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MainVoice");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MainVoice on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MainVoice);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AudioSwitches(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioManager obj = (AudioManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AudioSwitches");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AudioSwitches on a nil value");
			}
		}

		// Unlike the other getters, this one pushes through PushObject, the generic object path.
		LuaScriptMgr.PushObject(L, obj.AudioSwitches);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AudioRoot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioManager obj = (AudioManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AudioRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AudioRoot on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.AudioRoot);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnSwitchChanged(IntPtr L)
	{
		// Property setters take the assigned value from stack index 3, after the object and the
		// key.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		// A value that is not a Lua function is converted as a .NET object into an existing
		// SwitchChanged delegate, such as one read earlier through the getter.
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			AudioManager.OnSwitchChanged = (AudioManager.SwitchChanged)LuaScriptMgr.GetNetObject(L, 3, typeof(AudioManager.SwitchChanged));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// A Lua function is wrapped in a closure that keeps both the function and this Lua
			// state L. On each call, BeginPCall records the stack top, the two arguments are
			// pushed, PCall runs the function with 2 arguments, and EndPCall restores the stack to
			// the recorded top.
			AudioManager.OnSwitchChanged = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MainVoice(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AudioManager obj = (AudioManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MainVoice");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MainVoice on a nil value");
			}
		}

		// The Lua number is read as a double and narrowed to float.
		obj.MainVoice = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		// Exactly one argument is required: the instance, as passed by a colon call from Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AudioManager obj = (AudioManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioManager");
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AudioManager obj = (AudioManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioManager");
		// The cast truncates toward zero, so a Lua value of 2.9 selects 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.Play(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAudioSwitch(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The AudioType branch is tested before the int branch, so an argument that passes both
		// type checks goes to the enum overload.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(AudioManager), typeof(AudioManager.AudioType), typeof(bool)))
		{
			AudioManager obj = (AudioManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioManager");
			// The boxed enum from the Lua object is unboxed directly; the earlier CheckTypes has
			// already accepted index 2 as AudioType.
			AudioManager.AudioType arg0 = (AudioManager.AudioType)LuaScriptMgr.GetLuaObject(L, 2);
			bool arg1 = LuaDLL.lua_toboolean(L, 3);
			obj.SetAudioSwitch(arg0, arg1);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(AudioManager), typeof(int), typeof(bool)))
		{
			AudioManager obj = (AudioManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioManager");
			int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			bool arg1 = LuaDLL.lua_toboolean(L, 3);
			obj.SetAudioSwitch(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: AudioManager.SetAudioSwitch");
		}

		// Unreachable in practice, because the error branch above does not return.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayAudio(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Overloads are chosen by count alone, with no type checks. Three values call the
		// two-argument PlayAudio, four add a bool, and any other count is an error.
		if (count == 3)
		{
			AudioManager obj = (AudioManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioManager");
			AudioManager.AudioType arg0 = (AudioManager.AudioType)LuaScriptMgr.GetNetObject(L, 2, typeof(AudioManager.AudioType));
			// The clip is read as a Unity object of type AudioClip from index 3.
			UnityEngine.AudioClip arg1 = (UnityEngine.AudioClip)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioClip));
			string o = obj.PlayAudio(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			AudioManager obj = (AudioManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioManager");
			AudioManager.AudioType arg0 = (AudioManager.AudioType)LuaScriptMgr.GetNetObject(L, 2, typeof(AudioManager.AudioType));
			UnityEngine.AudioClip arg1 = (UnityEngine.AudioClip)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioClip));
			bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
			string o = obj.PlayAudio(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: AudioManager.PlayAudio");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAudioClip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AudioManager obj = (AudioManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.AudioClip o = obj.GetAudioClip(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAudioObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AudioManager obj = (AudioManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.GameObject o = obj.GetAudioObject(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetChannelVolume(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// As in SetAudioSwitch, the enum overload is tried first and the int overload only when
		// the AudioType check fails.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(AudioManager), typeof(AudioManager.AudioType), typeof(float)))
		{
			AudioManager obj = (AudioManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioManager");
			AudioManager.AudioType arg0 = (AudioManager.AudioType)LuaScriptMgr.GetLuaObject(L, 2);
			float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
			obj.SetChannelVolume(arg0, arg1);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(AudioManager), typeof(int), typeof(float)))
		{
			AudioManager obj = (AudioManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioManager");
			int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
			obj.SetChannelVolume(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: AudioManager.SetChannelVolume");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts yield null for values that are not UnityEngine.Object, so two such values
		// compare equal. Unity's overloaded == also treats a destroyed object as equal to null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
