/*
 * Exposes a Unity NetworkManager component to Lua scripts under the global name NetworkManager,
 * forwarding calls to connect, log out, send ByteBuffer messages, issue HTTP gets, deliver HTTP
 * responses, send a pair of numbers and queue events. Each callback checks the argument count,
 * reads its values from the Lua stack, calls the matching NetworkManager member and returns the
 * number of values pushed back. Instance methods expect the component in slot 1, so scripts call
 * them with colon syntax, while AddEvent is static and takes no self. New always raises an error.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NetworkManagerWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddEvent", AddEvent),
			new LuaMethod("SendConnect", SendConnect),
			new LuaMethod("Logout", Logout),
			new LuaMethod("SendMessage", SendMessage),
			new LuaMethod("HttpGet", HttpGet),
			new LuaMethod("HttpGetEx", HttpGetEx),
			new LuaMethod("HttpResponse", HttpResponse),
			new LuaMethod("SendNetKey", SendNetKey),
			new LuaMethod("New", _CreateNetworkManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		LuaField[] fields = new LuaField[0];
		// The eleven entries in regs become the members of the Lua table, and no fields are
		// exposed.
		LuaScriptMgr.RegisterLib(L, "NetworkManager", typeof(NetworkManager), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNetworkManager(IntPtr L)
	{
		LuaDLL.luaL_error(L, "NetworkManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the Type object held in classType and reports one return value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// AddEvent is static, so slot 1 is the event code rather than an instance.
		// NetworkManager.AddEvent(5, buf) reads 5 here and takes the ByteBuffer from slot 2.
		int event_ = (int)LuaScriptMgr.GetNumber(L, 1);
		ByteBuffer byteBuffer = (ByteBuffer)LuaScriptMgr.GetNetObject(L, 2, typeof(ByteBuffer));
		NetworkManager.AddEvent(event_, byteBuffer);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendConnect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NetworkManager networkManager = (NetworkManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NetworkManager");
		networkManager.SendConnect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Logout(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NetworkManager networkManager = (NetworkManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NetworkManager");
		networkManager.Logout();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NetworkManager networkManager = (NetworkManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NetworkManager");
		// Because the argument is a ByteBuffer, this call binds to NetworkManager's own
		// SendMessage overload rather than Unity's Component.SendMessage, which takes a
		// method-name string.
		ByteBuffer buffer = (ByteBuffer)LuaScriptMgr.GetNetObject(L, 2, typeof(ByteBuffer));
		networkManager.SendMessage(buffer);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HttpGet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NetworkManager networkManager = (NetworkManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NetworkManager");
		string url = LuaScriptMgr.GetLuaString(L, 2);
		networkManager.HttpGet(url);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HttpGetEx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NetworkManager networkManager = (NetworkManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NetworkManager");
		string url = LuaScriptMgr.GetLuaString(L, 2);
		networkManager.HttpGetEx(url);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HttpResponse(IntPtr L)
	{
		// Three slots are expected: self, a numeric status code truncated to int, and the response
		// text.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NetworkManager networkManager = (NetworkManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NetworkManager");
		int code = (int)LuaScriptMgr.GetNumber(L, 2);
		string value = LuaScriptMgr.GetLuaString(L, 3);
		networkManager.HttpResponse(code, value);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendNetKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NetworkManager networkManager = (NetworkManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NetworkManager");
		// Both numbers are cast from double to uint, so fractional parts are dropped. A script
		// passing 7.0 and 3.5 sends 7 and 3.
		uint beKillingHandle = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint value = (uint)LuaScriptMgr.GetNumber(L, 3);
		networkManager.SendNetKey(beKillingHandle, value);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// As in the notification wrapper, equality goes through UnityEngine.Object's overloaded ==
		// operator, and values that are not Unity objects become null.
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = left == right;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	private static Type classType = typeof(NetworkManager);
}
