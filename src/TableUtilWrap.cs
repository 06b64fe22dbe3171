/*
 * Exposes TableUtil to Lua scripts. Register builds a table of callbacks keyed by name and hands
 * it to LuaScriptMgr.RegisterLib under the global name "TableUtil". Each callback reads its
 * arguments off the Lua stack, calls the matching TableUtil instance method and pushes exactly one
 * result. The instance callbacks expect the object at stack slot 1, as with a Lua colon call.
 */
using System;
using UnityEngine;
using LuaInterface;

public class TableUtilWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OpenFromData", OpenFromData),
			new LuaMethod("OpenFromTXT", OpenFromTXT),
			new LuaMethod("OpenFromMemory", OpenFromMemory),
			new LuaMethod("GetValue", GetValue),
			new LuaMethod("GetColumn", GetColumn),
			new LuaMethod("GetRecordsNum", GetRecordsNum),
			new LuaMethod("GetFieldsNum", GetFieldsNum),
			new LuaMethod("New", _CreateTableUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields or properties are exposed, so the fields array stays empty.
		LuaField[] fields = new LuaField[]
		{
		};

		// typeof(object) is passed as the base type for the registered library.
		LuaScriptMgr.RegisterLib(L, "TableUtil", typeof(TableUtil), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTableUtil(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New accepts only a call with no arguments; any other count raises a Lua error instead of
		// creating an object.
		if (count == 0)
		{
			TableUtil obj = new TableUtil();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: TableUtil.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached classType field declared at the end of the class.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenFromData(IntPtr L)
	{
		// The count of 2 includes the TableUtil object at slot 1 as well as the string at slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		TableUtil obj = (TableUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "TableUtil");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.OpenFromData(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenFromTXT(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TableUtil obj = (TableUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "TableUtil");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.OpenFromTXT(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenFromMemory(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TableUtil obj = (TableUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "TableUtil");
		// The byte array is read from a Lua array of numbers at slot 2.
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		bool o = obj.OpenFromMemory(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		TableUtil obj = (TableUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "TableUtil");
		// Lua numbers are cast to int, so fractions are truncated, for example 2.7 becomes 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		string o = obj.GetValue(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetColumn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TableUtil obj = (TableUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "TableUtil");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetColumn(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRecordsNum(IntPtr L)
	{
		// Only the object itself is expected on the stack, so the count is 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		TableUtil obj = (TableUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "TableUtil");
		int o = obj.GetRecordsNum();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFieldsNum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TableUtil obj = (TableUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "TableUtil");
		int o = obj.GetFieldsNum();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static Type classType = typeof(TableUtil);
}
