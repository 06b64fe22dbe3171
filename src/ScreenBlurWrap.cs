/*
 * Binds the ScreenBlur component for Lua scripts. Register publishes the FourTapCone and OnDisable
 * calls and the read-write BlurBoxShader and BlurSize fields under the name ScreenBlur, with
 * MonoBehaviour given as the base type. Each callback pulls its self object and arguments from the
 * Lua stack and forwards them to the component. It returns how many values it pushed back: one for
 * getters and GetClassType, zero for setters and void methods.
 */
using System;
using LuaInterface;

public class ScreenBlurWrap
{
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("FourTapCone", FourTapCone),
		new LuaMethod("OnDisable", OnDisable),
		new LuaMethod("New", _CreateScreenBlur),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("BlurBoxShader", get_BlurBoxShader, set_BlurBoxShader),
		new LuaField("BlurSize", get_BlurSize, set_BlurSize),
	};

	static Type classType = typeof(ScreenBlur);

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "ScreenBlur", typeof(ScreenBlur), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateScreenBlur(IntPtr L)
	{
		// Lua code calling ScreenBlur.New gets this error instead of an instance.
		LuaDLL.luaL_error(L, "ScreenBlur class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BlurBoxShader(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenBlur obj = (ScreenBlur)o;

		// Getters and setters rely on luaL_error raising a Lua error, so the member access below
		// runs only with a non-null component.
		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BlurBoxShader");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BlurBoxShader on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.BlurBoxShader);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BlurSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenBlur obj = (ScreenBlur)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BlurSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BlurSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.BlurSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BlurBoxShader(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenBlur obj = (ScreenBlur)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BlurBoxShader");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BlurBoxShader on a nil value");
			}
		}

		// Setters read the new value from stack slot 3, since the indexing call passes the object,
		// the field name and then the value.
		obj.BlurBoxShader = (UnityEngine.Shader)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Shader));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BlurSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenBlur obj = (ScreenBlur)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BlurSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BlurSize on a nil value");
			}
		}

		// GetNumber yields a Lua number as a double, which is narrowed to float here.
		obj.BlurSize = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FourTapCone(IntPtr L)
	{
		// Four stack slots in order: the component as self, two RenderTextures, then an integer.
		LuaScriptMgr.CheckArgsCount(L, 4);
		ScreenBlur obj = (ScreenBlur)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScreenBlur");
		UnityEngine.RenderTexture arg0 = (UnityEngine.RenderTexture)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.RenderTexture));
		UnityEngine.RenderTexture arg1 = (UnityEngine.RenderTexture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RenderTexture));
		// The cast truncates toward zero, so a Lua value of 2.7 arrives as 2.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.FourTapCone(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDisable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ScreenBlur obj = (ScreenBlur)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScreenBlur");
		obj.OnDisable();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == makes a destroyed component compare equal to nil. Non-Unity values
		// become null through the as casts.
		bool o = obj == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
