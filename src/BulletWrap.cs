/*
 * Exposes the Bullet component to Lua under the name Bullet, inheriting from the MonoBehaviour
 * binding. Scripts create bullets through the static Create, remove them with Clear, read and
 * write moveSpeed, and compare instances with ==. Each callback reads its inputs from the Lua
 * stack and returns the number of values it pushed back.
 */
using System;
using LuaInterface;
using UnityEngine;

public class BulletWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Create", Create),
			new LuaMethod("Clear", Clear),
			new LuaMethod("New", _CreateBullet),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("moveSpeed", get_moveSpeed, set_moveSpeed),
		};

		LuaScriptMgr.RegisterLib(L, "Bullet", typeof(Bullet), regs, fields, typeof(MonoBehaviour));
	}

	/// <summary>
	/// Lua code cannot construct a Bullet with New, which only raises an error; Create is the way
	/// to obtain one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBullet(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Bullet class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(Bullet);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Bullet obj = (Bullet)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name moveSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index moveSpeed on a nil value");
		}

		LuaScriptMgr.Push(L, obj.moveSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moveSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Bullet obj = (Bullet)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name moveSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index moveSpeed on a nil value");
		}

		// Slot 3 holds the assigned value; the Lua number arrives as a double and is narrowed to
		// float here.
		obj.moveSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		// Exactly five arguments are required, in this order: prefab name, attacking
		// FightCharacter, start position, end position and damage. Damage is truncated to int, so
		// 7.8 becomes 7.
		LuaScriptMgr.CheckArgsCount(L, 5);
		string bulletPrefab = LuaScriptMgr.GetLuaString(L, 1);
		FightCharacter attacker = (FightCharacter)LuaScriptMgr.GetUnityObject(L, 2, typeof(FightCharacter));
		UnityEngine.Vector3 start = LuaScriptMgr.GetVector3(L, 3);
		UnityEngine.Vector3 end = LuaScriptMgr.GetVector3(L, 4);
		int damage = (int)LuaScriptMgr.GetNumber(L, 5);
		Bullet o = Bullet.Create(bulletPrefab, attacker, start, end, damage);
		// The new bullet is pushed back so the script receives it as the single return value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		// Takes no arguments, so a call that passes any value fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		Bullet.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object lhs = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object rhs = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = lhs == rhs;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
