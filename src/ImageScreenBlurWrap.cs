/*
 * Exposes ImageScreenBlur to Lua as the "ImageScreenBlur" library, with MonoBehaviour as the base
 * type. Its only real operation is Refresh, called as obj:Refresh(), next to the New, GetClassType
 * and __eq entries.
 */
using System;

using LuaInterface;


public class ImageScreenBlurWrap
{
	private static Type classType = typeof(ImageScreenBlur);

	public static void Register(IntPtr L)
	{
		LuaMethod[] a = new LuaMethod[4]
		{
			new LuaMethod("Refresh", Refresh),
			new LuaMethod("New", _CreateImageScreenBlur),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// Empty field table: no properties are published to Lua.
		LuaField[] b = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "ImageScreenBlur", typeof(ImageScreenBlur), a, b, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateImageScreenBlur(IntPtr L)
	{
		// luaL_error does not return, so a call to New from Lua always fails.
		LuaDLL.luaL_error(L, "ImageScreenBlur class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Refresh(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ImageScreenBlur a = (ImageScreenBlur)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ImageScreenBlur");
		a.Refresh();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object a = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object b = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == compares object identity and treats a destroyed object as equal to
		// null.
		bool c = a == b;
		LuaScriptMgr.Push(L, c);
		return 1;
	}
}
