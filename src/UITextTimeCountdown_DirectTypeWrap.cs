/*
 * Exposes the UITextTimeCountdown.DirectType enum to Lua. Each named value is a callback that
 * pushes that constant, and IntToEnum converts a Lua number into the enum.
 */
using System;
using LuaInterface;

public class UITextTimeCountdown_DirectTypeWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UITextTimeCountdown.DirectType", typeof(UITextTimeCountdown.DirectType), enums);
	}

	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("LeftToRight", GetLeftToRight),
		new LuaMethod("RightToLeft", GetRightToLeft),
		new LuaMethod("IntToEnum",   IntToEnum),
	};

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLeftToRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, UITextTimeCountdown.DirectType.LeftToRight);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetRightToLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, UITextTimeCountdown.DirectType.RightToLeft);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-numeric argument. The enum cast accepts any int, even
		// one that matches no named value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UITextTimeCountdown.DirectType o = (UITextTimeCountdown.DirectType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
