/*
 * Exposes a Unity NativeNotificationManager component to Lua scripts under the global name
 * NativeNotificationManager. Register builds the callback table. Each callback reads its arguments
 * from the Lua stack, casts slot 1 back to the component instance, calls the matching method and
 * returns how many values it pushed. Lua code cannot construct the type, so scripts work with an
 * existing instance and use colon syntax, which places that instance in slot 1.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NativeNotificationManagerWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Message", Message),
			new LuaMethod("Clean", Clean),
			new LuaMethod("DeleteWarn", DeleteWarn),
			new LuaMethod("Notify", Notify),
			new LuaMethod("New", _CreateNativeNotificationManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// No fields or properties are exposed, so the field array is empty, and MonoBehaviour is
		// passed as the base type.
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "NativeNotificationManager", typeof(NativeNotificationManager), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNativeNotificationManager(IntPtr L)
	{
		// Any call to NativeNotificationManager.New raises a Lua error instead of creating an
		// object.
		LuaDLL.luaL_error(L, "NativeNotificationManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Message(IntPtr L)
	{
		// Message has two overloads, chosen by the stack size with self counted. obj:Message(text,
		// date, repeat) gives 4 and obj:Message(title, body, delay, repeat, id) gives 6. Any other
		// count raises an error.
		int count = LuaDLL.lua_gettop(L);
		if (count == 4)
		{
			NativeNotificationManager nativeNotificationManager = (NativeNotificationManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NativeNotificationManager");
			string text = LuaScriptMgr.GetLuaString(L, 2);
			DateTime date = (DateTime)LuaScriptMgr.GetNetObject(L, 3, typeof(DateTime));
			bool repeat = LuaScriptMgr.GetBoolean(L, 4);
			nativeNotificationManager.Message(text, date, repeat);
			return 0;
		}
		if (count == 6)
		{
			NativeNotificationManager nativeNotificationManager = (NativeNotificationManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NativeNotificationManager");
			string title = LuaScriptMgr.GetLuaString(L, 2);
			string body = LuaScriptMgr.GetLuaString(L, 3);
			// Lua numbers arrive as double and the cast truncates toward zero, so a delay of 2.9
			// becomes 2; the id in slot 6 is truncated the same way.
			int delay = (int)LuaScriptMgr.GetNumber(L, 4);
			bool repeat = LuaScriptMgr.GetBoolean(L, 5);
			int id = (int)LuaScriptMgr.GetNumber(L, 6);
			nativeNotificationManager.Message(title, body, delay, repeat, id);
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: NativeNotificationManager.Message");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clean(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NativeNotificationManager nativeNotificationManager = (NativeNotificationManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NativeNotificationManager");
		nativeNotificationManager.Clean();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DeleteWarn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NativeNotificationManager nativeNotificationManager = (NativeNotificationManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NativeNotificationManager");
		nativeNotificationManager.DeleteWarn();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Notify(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NativeNotificationManager nativeNotificationManager = (NativeNotificationManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NativeNotificationManager");
		string title = LuaScriptMgr.GetLuaString(L, 2);
		string body = LuaScriptMgr.GetLuaString(L, 3);
		nativeNotificationManager.Notify(title, body);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object become null through the as cast, and the
		// comparison below uses Unity's overloaded equality operator rather than plain reference
		// equality.
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = left == right;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	private static Type classType = typeof(NativeNotificationManager);
}
