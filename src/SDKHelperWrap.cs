/*
 * Exposes SDKHelper's static calls to Lua as a plain library. RegisterLib gets only the method
 * table, with no fields and no base type, and no callback reads a self object. Each forwarding
 * callback checks the exact argument count, reads strings by slot and passes them on without
 * pushing a result.
 */
using System;
using LuaInterface;

public class SDKHelperWrap
{
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Destroy", Destroy),
		new LuaMethod("Helpshift_Init", Helpshift_Init),
		new LuaMethod("HelpShift_ShowFAQ", HelpShift_ShowFAQ),
		new LuaMethod("AdjustGameLevelData", AdjustGameLevelData),
		new LuaMethod("New", _CreateSDKHelper),
		new LuaMethod("GetClassType", GetClassType),
	};

	static Type classType = typeof(SDKHelper);

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "SDKHelper", regs);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSDKHelper(IntPtr L)
	{
		// New raises a Lua error unconditionally, so scripts can only use the static functions.
		LuaDLL.luaL_error(L, "SDKHelper class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		SDKHelper.Destroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Helpshift_Init(IntPtr L)
	{
		// Three strings are passed to Helpshift_Init in slot order 1, 2, 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		SDKHelper.Helpshift_Init(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HelpShift_ShowFAQ(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		SDKHelper.HelpShift_ShowFAQ();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AdjustGameLevelData(IntPtr L)
	{
		// Takes one string at slot 1, and nothing is returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		SDKHelper.AdjustGameLevelData(arg0);
		return 0;
	}
}
