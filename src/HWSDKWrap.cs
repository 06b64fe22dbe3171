/*
 * Exposes the HWSDK MonoBehaviour to Lua as a library named "HWSDK". Register builds a method
 * table and a field table and passes both to LuaScriptMgr.RegisterLib, with MonoBehaviour as the
 * base type. Each method callback checks the Lua argument count and reads the receiver from stack
 * slot 1 as an HWSDK. It then converts the remaining slots to C# values in slot order and forwards
 * them to the HWSDK method of the same name. Each callback returns how many values it left on the
 * Lua stack. Lua scripts get their object through the Instance field, because New only raises an
 * error.
 */
using System;

using LuaInterface;


public class HWSDKWrap
{
	/// <summary>
	/// Cached Type object that GetClassType pushes back to Lua.
	/// </summary>
	private static Type classType = typeof(HWSDK);

	public static void Register(IntPtr L)
	{
		// The explicit size must equal the number of initializers, 23 here, or the code does not
		// compile; a new binding needs both a higher count and a matching callback below.
		LuaMethod[] a = new LuaMethod[23]
		{
			new LuaMethod("init", init),
			new LuaMethod("login", login),
			new LuaMethod("bindfb", bindfb),
			new LuaMethod("bindgp", bindgp),
			new LuaMethod("bindswitchfb", bindswitchfb),
			new LuaMethod("bindswitchgp", bindswitchgp),
			new LuaMethod("pay", pay),
			new LuaMethod("unbind", unbind),
			new LuaMethod("relogin", relogin),
			new LuaMethod("adjustdata", adjustdata),
			new LuaMethod("adjustdata_forpay", adjustdata_forpay),
			new LuaMethod("doFbOpenGraph", doFbOpenGraph),
			new LuaMethod("gpshowAchievements", gpshowAchievements),
			new LuaMethod("gpunlockAchievement", gpunlockAchievement),
			new LuaMethod("gpincrementAchievement", gpincrementAchievement),
			new LuaMethod("gcreportComplete", gcreportComplete),
			new LuaMethod("loginWithNewTempInGame", loginWithNewTempInGame),
			new LuaMethod("gpislogin", gpislogin),
			new LuaMethod("gplogin_noplus", gplogin_noplus),
			new LuaMethod("exit", exit),
			new LuaMethod("New", _CreateHWSDK),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// Instance gets a getter and a null setter, so no assignment handler is registered for it.
		LuaField[] b = new LuaField[1]
		{
			new LuaField("Instance", get_Instance, null)
		};
		LuaScriptMgr.RegisterLib(L, "HWSDK", typeof(HWSDK), a, b, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateHWSDK(IntPtr L)
	{
		LuaDLL.luaL_error(L, "HWSDK class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, HWSDK.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int init(IntPtr L)
	{
		// A count of 1 is only the receiver, so Lua calls this as obj:init(). GetUnityObjectSelf
		// reads slot 1 and is given "HWSDK" as the type name before the cast.
		LuaScriptMgr.CheckArgsCount(L, 1);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		a.init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int login(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		a.login();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int bindfb(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		a.bindfb(b);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int bindgp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		a.bindgp(b);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int bindswitchfb(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		a.bindswitchfb(b);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int bindswitchgp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		a.bindswitchgp(b);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int pay(IntPtr L)
	{
		// The eight slots are the receiver plus seven arguments. Slot 3 is the only number and
		// stays a double; the other six are read as strings. Lua must pass them in exactly the
		// order of HWSDK.pay's parameters.
		LuaScriptMgr.CheckArgsCount(L, 8);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		double c = LuaScriptMgr.GetNumber(L, 3);
		string d = LuaScriptMgr.GetLuaString(L, 4);
		string e = LuaScriptMgr.GetLuaString(L, 5);
		string f = LuaScriptMgr.GetLuaString(L, 6);
		string g = LuaScriptMgr.GetLuaString(L, 7);
		string i = LuaScriptMgr.GetLuaString(L, 8);
		a.pay(b, c, d, e, f, g, i);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int unbind(IntPtr L)
	{
		// Three slots: the receiver, then two strings passed to unbind in order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		string c = LuaScriptMgr.GetLuaString(L, 3);
		a.unbind(b, c);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int relogin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		a.relogin();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int adjustdata(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		a.adjustdata(b);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int adjustdata_forpay(IntPtr L)
	{
		// Five slots: the receiver, two strings, a number at slot 4 kept as a double, and a final
		// string.
		LuaScriptMgr.CheckArgsCount(L, 5);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		string c = LuaScriptMgr.GetLuaString(L, 3);
		double d = LuaScriptMgr.GetNumber(L, 4);
		string e = LuaScriptMgr.GetLuaString(L, 5);
		a.adjustdata_forpay(b, c, d, e);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int doFbOpenGraph(IntPtr L)
	{
		// The receiver plus four strings, forwarded unchanged in slot order.
		LuaScriptMgr.CheckArgsCount(L, 5);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		string c = LuaScriptMgr.GetLuaString(L, 3);
		string d = LuaScriptMgr.GetLuaString(L, 4);
		string e = LuaScriptMgr.GetLuaString(L, 5);
		a.doFbOpenGraph(b, c, d, e);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int gpshowAchievements(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		a.gpshowAchievements();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int gpunlockAchievement(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		a.gpunlockAchievement(b);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int gpincrementAchievement(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		// The cast truncates toward zero, so a Lua value of 2.9 arrives as 2 and -2.9 arrives as
		// -2.
		int c = (int)LuaScriptMgr.GetNumber(L, 3);
		a.gpincrementAchievement(b, c);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int gcreportComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		// Slot 2 keeps full double precision, while slot 4 is truncated to int, so 1500.7 becomes
		// 1500.
		double b = LuaScriptMgr.GetNumber(L, 2);
		string c = LuaScriptMgr.GetLuaString(L, 3);
		int d = (int)LuaScriptMgr.GetNumber(L, 4);
		a.gcreportComplete(b, c, d);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int loginWithNewTempInGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		a.loginWithNewTempInGame();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int gpislogin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		// The int result is pushed as a Lua number, and returning 1 tells Lua that one result is
		// on the stack. This is the only forwarding method here that returns a value.
		int b = a.gpislogin();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int gplogin_noplus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		a.gplogin_noplus();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int exit(IntPtr L)
	{
		// Takes only the receiver, as with the other no-argument calls.
		LuaScriptMgr.CheckArgsCount(L, 1);
		HWSDK a = (HWSDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HWSDK");
		a.exit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object a = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object b = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool c = a == b;
		LuaScriptMgr.Push(L, c);
		return 1;
	}
}
