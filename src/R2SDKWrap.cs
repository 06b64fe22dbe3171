/*
 * Exposes the R2SDK MonoBehaviour to Lua scripts as a library named R2SDK. Register builds a
 * name-to-callback table and a read-only Instance field, then hands both to
 * LuaScriptMgr.RegisterLib. Every other static method is a callback that Lua invokes with the
 * interpreter state L. Each method callback checks the stack size, takes the R2SDK object from
 * slot 1 as self, and reads the remaining arguments in order from slot 2 onward. It then forwards
 * them to the same-named R2SDK method and returns how many values it pushed back. Scripts
 * therefore pass the object as the first argument, as Lua's colon call syntax does.
 */
using System;
using LuaInterface;

public class R2SDKWrap
{
	/// <summary>
	/// Scripts can use the R2SDK name only after this has run on their Lua state L.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each string is the key Lua scripts use, mapped to the callback beside it. New maps to
		// _CreateR2SDK, and __eq is the metamethod name Lua consults for == between two values.
		LuaMethod[] reg = new LuaMethod[]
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
			new LuaMethod("bind_email", bind_email),
			new LuaMethod("bindswitch_email", bindswitch_email),
			new LuaMethod("New", _CreateR2SDK),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Only a getter is given; the null setter leaves Instance read-only from Lua, so scripts
		// cannot replace the object.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, null),
		};

		// Registers the table under the name R2SDK, ties it to typeof(R2SDK), and names
		// MonoBehaviour as the base type.
		LuaScriptMgr.RegisterLib(L, "R2SDK", typeof(R2SDK), reg, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Under ahead-of-time compilation, MonoPInvokeCallback lets native Lua call this static method
	/// through a LuaCSFunction delegate; every callback below carries it. Calling R2SDK.New() in
	/// Lua raises an error with this message, so scripts reach the object through Instance instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateR2SDK(IntPtr L)
	{
		LuaDLL.luaL_error(L, "R2SDK class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the Type cached in classType as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Reads R2SDK.Instance on every access rather than caching it, so scripts see whatever it
	/// holds at that moment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, R2SDK.Instance);
		return 1;
	}

	/// <summary>
	/// An argument count of 1 means self only. GetUnityObjectSelf fetches slot 1 checked against
	/// the type name R2SDK. The callback returns 0 because it pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		obj.init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int login(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		obj.login();
		return 0;
	}

	/// <summary>
	/// A count of 2 means self plus one string read from slot 2. The same shape holds for bindgp,
	/// bindswitchfb, bindswitchgp, adjustdata and gpunlockAchievement.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int bindfb(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.bindfb(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int bindgp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.bindgp(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int bindswitchfb(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.bindswitchfb(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int bindswitchgp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.bindswitchgp(arg0);
		return 0;
	}

	/// <summary>
	/// Takes eight stack slots: self plus seven arguments. Slot 3 is read as a number and kept as a
	/// double. Slots 2 and 4 through 8 are strings, passed in the same order to R2SDK.pay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int pay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 8);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Double arg1 = (double)LuaScriptMgr.GetNumber(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
		System.String arg4 = LuaScriptMgr.GetLuaString(L, 6);
		System.String arg5 = LuaScriptMgr.GetLuaString(L, 7);
		System.String arg6 = LuaScriptMgr.GetLuaString(L, 8);
		obj.pay(arg0,arg1,arg2,arg3,arg4,arg5,arg6);
		return 0;
	}

	/// <summary>
	/// Self plus two strings at slots 2 and 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int unbind(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.unbind(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int relogin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		obj.relogin();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int adjustdata(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.adjustdata(arg0);
		return 0;
	}

	/// <summary>
	/// The double is the third of four arguments, at slot 4, after two strings and before one
	/// string. Reordering the Lua call shifts which value is read as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int adjustdata_forpay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.Double arg2 = (double)LuaScriptMgr.GetNumber(L, 4);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
		obj.adjustdata_forpay(arg0,arg1,arg2,arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int doFbOpenGraph(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
		obj.doFbOpenGraph(arg0,arg1,arg2,arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int gpshowAchievements(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		obj.gpshowAchievements();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int gpunlockAchievement(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.gpunlockAchievement(arg0);
		return 0;
	}

	/// <summary>
	/// The (int) cast on a Lua number truncates toward zero, so an increment of 2.9 arrives as 2
	/// and -1.5 as -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int gpincrementAchievement(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.gpincrementAchievement(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// Slot 2 stays a double while slot 4 is truncated to int, as in gpincrementAchievement.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int gcreportComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		System.Double arg0 = (double)LuaScriptMgr.GetNumber(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.gcreportComplete(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int loginWithNewTempInGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		obj.loginWithNewTempInGame();
		return 0;
	}

	/// <summary>
	/// The only method callback here that returns a value. The Int32 result is pushed as a Lua
	/// number, and returning 1 tells Lua that one result is on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int gpislogin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		System.Int32 o = obj.gpislogin();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int gplogin_noplus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		obj.gplogin_noplus();
		return 0;
	}

	/// <summary>
	/// Self plus three strings at slots 2 to 4; bindswitch_email below takes two.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int bind_email(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.bind_email(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int bindswitch_email(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		R2SDK obj = (R2SDK)LuaScriptMgr.GetUnityObjectSelf(L, 1, "R2SDK");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.bindswitch_email(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// Values that are not UnityEngine.Object become null through the as cast, so two such values
	/// compare equal. The comparison uses UnityEngine.Object's == operator rather than plain
	/// reference equality. The result is pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Type returned by GetClassType; as a static field initializer it is set before GetClassType
	/// reads it.
	/// </summary>
	static Type classType = typeof(R2SDK);
}
