/*
 * Exposes FightCharacter to Lua scripts as a library named FightCharacter, registered with
 * Character as its base type. Each callback pulls its arguments off the Lua stack of L, calls the
 * matching FightCharacter member and pushes any result, returning the count pushed. Instance
 * methods take the character as self in slot 1 and check the exact argument count first. Create
 * and MoveForward instead choose an overload by counting stack values and raise an error for any
 * other count. Field accessors read the object from slot 1 and setters read the value from slot 3.
 * New always raises an error, so characters come from Create or from existing objects.
 */
using System;
using LuaInterface;
using UnityEngine;

public class FightCharacterWrap
{
	public static void Register(IntPtr L)
	{
		// Method names seen by Lua; all but New, GetClassType and __eq forward to FightCharacter
		// members of the same name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("RandomMoveSpeed", RandomMoveSpeed),
			new LuaMethod("Create", Create),
			new LuaMethod("IsAlive", IsAlive),
			new LuaMethod("IsTargetAlive", IsTargetAlive),
			new LuaMethod("SetRange", SetRange),
			new LuaMethod("Kill", Kill),
			new LuaMethod("Killed", Killed),
			new LuaMethod("KilledHideRandom", KilledHideRandom),
			new LuaMethod("BlowKilled", BlowKilled),
			new LuaMethod("AttackTo", AttackTo),
			new LuaMethod("AttackAt", AttackAt),
			new LuaMethod("Siege", Siege),
			new LuaMethod("Victory", Victory),
			new LuaMethod("Revive", Revive),
			new LuaMethod("Stop", Stop),
			new LuaMethod("MoveTo", MoveTo),
			new LuaMethod("MoveForward", MoveForward),
			new LuaMethod("MoveBackward", MoveBackward),
			new LuaMethod("Attack", Attack),
			new LuaMethod("OnAttack", OnAttack),
			new LuaMethod("OnHide", OnHide),
			new LuaMethod("New", _CreateFightCharacter),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// currAI has no setter, so Lua can read it but not assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("legion", get_legion, set_legion),
			new LuaField("attackOnce", get_attackOnce, set_attackOnce),
			new LuaField("currAI", get_currAI, null)
		};
		// Passing Character as the base type links this library to the one registered for
		// Character.
		LuaScriptMgr.RegisterLib(L, "FightCharacter", typeof(FightCharacter), regs, fields, typeof(Character));
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateFightCharacter(IntPtr L)
	{
		// Lua cannot construct a FightCharacter with New; use Create instead.
		LuaDLL.luaL_error(L, "FightCharacter class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_legion(IntPtr L)
	{
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetLuaObject(L, 1);
		if (fightCharacter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name legion");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index legion on a nil value");
			}
		}
		// luaL_error does not return, so the null checks above end the call before this
		// dereference.
		LuaScriptMgr.Push(L, fightCharacter.legion);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_attackOnce(IntPtr L)
	{
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetLuaObject(L, 1);
		if (fightCharacter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attackOnce");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attackOnce on a nil value");
			}
		}
		LuaScriptMgr.Push(L, fightCharacter.attackOnce);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_currAI(IntPtr L)
	{
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetLuaObject(L, 1);
		if (fightCharacter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name currAI");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index currAI on a nil value");
			}
		}
		// currAI goes out through PushObject rather than the typed Push used for legion and
		// attackOnce.
		LuaScriptMgr.PushObject(L, fightCharacter.currAI);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_legion(IntPtr L)
	{
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetLuaObject(L, 1);
		if (fightCharacter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name legion");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index legion on a nil value");
			}
		}
		// The value in slot 3 is fetched with a FightLegion type check before it is stored.
		fightCharacter.legion = (FightLegion)LuaScriptMgr.GetUnityObject(L, 3, typeof(FightLegion));
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_attackOnce(IntPtr L)
	{
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetLuaObject(L, 1);
		if (fightCharacter == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attackOnce");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attackOnce on a nil value");
			}
		}
		// The assigned value is read as a Lua boolean.
		fightCharacter.attackOnce = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RandomMoveSpeed(IntPtr L)
	{
		// One stack value, the character itself.
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.RandomMoveSpeed();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Create(IntPtr L)
	{
		// Create is called without self, so the count is only its own arguments.
		int count = LuaDLL.lua_gettop(L);
		// One argument: a legion id alone, truncated to int, so 3.7 becomes 3.
		if (count == 1)
		{
			int legionId = (int)LuaScriptMgr.GetNumber(L, 1);
			FightCharacter o = FightCharacter.Create(legionId);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		// Two arguments: the legion id plus a FightLegion object to pass along.
		if (count == 2)
		{
			int legionId = (int)LuaScriptMgr.GetNumber(L, 1);
			FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObject(L, 2, typeof(FightLegion));
			FightCharacter o = FightCharacter.Create(legionId, legion);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		// Any other count, including zero, ends here with a Lua error.
		LuaDLL.luaL_error(L, "invalid arguments to method: FightCharacter.Create");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsAlive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		// The result goes back to Lua as a boolean, and the callback returns 1 for that single
		// value.
		bool b = fightCharacter.IsAlive();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsTargetAlive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		bool b = fightCharacter.IsTargetAlive();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		// The Lua number is narrowed to float before it reaches SetRange.
		float range = (float)LuaScriptMgr.GetNumber(L, 2);
		fightCharacter.SetRange(range);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Kill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.Kill();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Killed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.Killed();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int KilledHideRandom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.KilledHideRandom();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BlowKilled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.BlowKilled();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AttackTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		// The target in slot 2 is fetched with a FightCharacter type check.
		FightCharacter target = (FightCharacter)LuaScriptMgr.GetUnityObject(L, 2, typeof(FightCharacter));
		fightCharacter.AttackTo(target);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AttackAt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		// Slot 2 must hold a value that GetVector3 can read as a Vector3 position.
		Vector3 pos = LuaScriptMgr.GetVector3(L, 2);
		fightCharacter.AttackAt(pos);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Siege(IntPtr L)
	{
		// Siege takes the same self-and-position arguments as AttackAt.
		LuaScriptMgr.CheckArgsCount(L, 2);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		Vector3 pos = LuaScriptMgr.GetVector3(L, 2);
		fightCharacter.Siege(pos);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Victory(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.Victory();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Revive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.Revive();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Stop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.Stop();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MoveTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		// Only the position argument is passed; speed is not set here.
		Vector3 pos = LuaScriptMgr.GetVector3(L, 2);
		fightCharacter.MoveTo(pos);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MoveForward(IntPtr L)
	{
		// Counts include self: 2 means self and speed, and 3 means self, position and speed.
		int count = LuaDLL.lua_gettop(L);
		if (count == 2)
		{
			FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
			float speed = (float)LuaScriptMgr.GetNumber(L, 2);
			fightCharacter.MoveForward(speed);
			return 0;
		}
		if (count == 3)
		{
			FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
			// In the three-value form the position comes before the speed, matching the
			// MoveForward(pos, speed) overload.
			Vector3 pos = LuaScriptMgr.GetVector3(L, 2);
			float speed = (float)LuaScriptMgr.GetNumber(L, 3);
			fightCharacter.MoveForward(pos, speed);
			return 0;
		}
		// Any other count raises a Lua error naming the method.
		LuaDLL.luaL_error(L, "invalid arguments to method: FightCharacter.MoveForward");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MoveBackward(IntPtr L)
	{
		// Unlike MoveForward, only the speed form is accepted here.
		LuaScriptMgr.CheckArgsCount(L, 2);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		float speed = (float)LuaScriptMgr.GetNumber(L, 2);
		fightCharacter.MoveBackward(speed);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Attack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.Attack();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAttack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		// OnAttack and OnHide are exposed to Lua just like the other actions, each taking only
		// self.
		fightCharacter.OnAttack();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnHide(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.OnHide();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A non-Unity value becomes null under "as", and Unity's == counts destroyed objects as
		// null, so two destroyed characters compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The Type that GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(FightCharacter);
}
