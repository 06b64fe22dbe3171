public class FightCharacterWrap
{
	public FightCharacterWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		LuaInterface.LuaMethod[] regs = new LuaInterface.LuaMethod[]
		{
			new LuaInterface.LuaMethod("RandomMoveSpeed", FightCharacterWrap.RandomMoveSpeed),
			new LuaInterface.LuaMethod("Create", FightCharacterWrap.Create),
			new LuaInterface.LuaMethod("IsAlive", FightCharacterWrap.IsAlive),
			new LuaInterface.LuaMethod("IsTargetAlive", FightCharacterWrap.IsTargetAlive),
			new LuaInterface.LuaMethod("SetRange", FightCharacterWrap.SetRange),
			new LuaInterface.LuaMethod("Kill", FightCharacterWrap.Kill),
			new LuaInterface.LuaMethod("Killed", FightCharacterWrap.Killed),
			new LuaInterface.LuaMethod("KilledHideRandom", FightCharacterWrap.KilledHideRandom),
			new LuaInterface.LuaMethod("BlowKilled", FightCharacterWrap.BlowKilled),
			new LuaInterface.LuaMethod("AttackTo", FightCharacterWrap.AttackTo),
			new LuaInterface.LuaMethod("AttackAt", FightCharacterWrap.AttackAt),
			new LuaInterface.LuaMethod("Siege", FightCharacterWrap.Siege),
			new LuaInterface.LuaMethod("Victory", FightCharacterWrap.Victory),
			new LuaInterface.LuaMethod("Revive", FightCharacterWrap.Revive),
			new LuaInterface.LuaMethod("Stop", FightCharacterWrap.Stop),
			new LuaInterface.LuaMethod("MoveTo", FightCharacterWrap.MoveTo),
			new LuaInterface.LuaMethod("MoveForward", FightCharacterWrap.MoveForward),
			new LuaInterface.LuaMethod("MoveBackward", FightCharacterWrap.MoveBackward),
			new LuaInterface.LuaMethod("Attack", FightCharacterWrap.Attack),
			new LuaInterface.LuaMethod("OnAttack", FightCharacterWrap.OnAttack),
			new LuaInterface.LuaMethod("OnHide", FightCharacterWrap.OnHide),
			new LuaInterface.LuaMethod("New", FightCharacterWrap._CreateFightCharacter),
			new LuaInterface.LuaMethod("GetClassType", FightCharacterWrap.GetClassType),
			new LuaInterface.LuaMethod("__eq", FightCharacterWrap.Lua_Eq)
		};
		LuaInterface.LuaField[] fields = new LuaInterface.LuaField[]
		{
			new LuaInterface.LuaField("legion", FightCharacterWrap.get_legion, FightCharacterWrap.set_legion),
			new LuaInterface.LuaField("attackOnce", FightCharacterWrap.get_attackOnce, FightCharacterWrap.set_attackOnce),
			new LuaInterface.LuaField("currAI", FightCharacterWrap.get_currAI, null)
		};
		LuaInterface.LuaScriptMgr.RegisterLib(L, "FightCharacter", typeof(FightCharacter), regs, fields, typeof(Character));
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateFightCharacter(System.IntPtr L)
	{
		// Scripts cannot construct a unit with New; new units come from Create.
		LuaInterface.LuaDLL.luaL_error(L, "FightCharacter class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_legion(System.IntPtr L)
	{
		object luaObject = LuaInterface.LuaScriptMgr.GetLuaObject(L, 1);
		FightCharacter fightCharacter = (FightCharacter)luaObject;
		// This check must come before any member access. luaL_error raises a Lua error and does
		// not return, so the push below only ever sees a non-null unit.
		if (fightCharacter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			// A table in slot 1 means the member was looked up on a Lua table rather than on a
			// wrapped unit, so the message names an unknown member instead of a nil value.
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name legion");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index legion on a nil value");
			}
		}
		LuaInterface.LuaScriptMgr.Push(L, fightCharacter.legion);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_attackOnce(System.IntPtr L)
	{
		object luaObject = LuaInterface.LuaScriptMgr.GetLuaObject(L, 1);
		FightCharacter fightCharacter = (FightCharacter)luaObject;
		if (fightCharacter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name attackOnce");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index attackOnce on a nil value");
			}
		}
		LuaInterface.LuaScriptMgr.Push(L, fightCharacter.attackOnce);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_currAI(System.IntPtr L)
	{
		object luaObject = LuaInterface.LuaScriptMgr.GetLuaObject(L, 1);
		FightCharacter fightCharacter = (FightCharacter)luaObject;
		if (fightCharacter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name currAI");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index currAI on a nil value");
			}
		}
		// currAI is pushed as a plain object, and Lua can only read it because it has no setter.
		LuaInterface.LuaScriptMgr.PushObject(L, fightCharacter.currAI);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_legion(System.IntPtr L)
	{
		object luaObject = LuaInterface.LuaScriptMgr.GetLuaObject(L, 1);
		FightCharacter fightCharacter = (FightCharacter)luaObject;
		if (fightCharacter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name legion");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index legion on a nil value");
			}
		}
		// Slot 3 holds the assigned value because a field setter receives the object, the field
		// name and the value. The value is read as a FightLegion.
		fightCharacter.legion = (FightLegion)LuaInterface.LuaScriptMgr.GetUnityObject(L, 3, typeof(FightLegion));
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_attackOnce(System.IntPtr L)
	{
		object luaObject = LuaInterface.LuaScriptMgr.GetLuaObject(L, 1);
		FightCharacter fightCharacter = (FightCharacter)luaObject;
		if (fightCharacter == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name attackOnce");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index attackOnce on a nil value");
			}
		}
		// Slot 2 holds the field name, so the new flag is read from slot 3.
		fightCharacter.attackOnce = LuaInterface.LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RandomMoveSpeed(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 is always the unit the method is called on. The name given here is used in the
		// error when slot 1 holds something else.
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.RandomMoveSpeed();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Create(System.IntPtr L)
	{
		int num = LuaInterface.LuaDLL.lua_gettop(L);
		// The overload is chosen only by argument count. One number calls Create(legionId), and a
		// number plus a FightLegion calls Create(legionId, legion). Any other count raises an
		// error. The id is truncated toward zero, so 4.8 becomes 4.
		if (num == 1)
		{
			int legionId = (int)LuaInterface.LuaScriptMgr.GetNumber(L, 1);
			FightCharacter o = FightCharacter.Create(legionId);
			// The new unit is pushed so the script receives it as the single result.
			LuaInterface.LuaScriptMgr.Push(L, o);
			return 1;
		}
		if (num == 2)
		{
			int legionId2 = (int)LuaInterface.LuaScriptMgr.GetNumber(L, 1);
			FightLegion legion = (FightLegion)LuaInterface.LuaScriptMgr.GetUnityObject(L, 2, typeof(FightLegion));
			FightCharacter o2 = FightCharacter.Create(legionId2, legion);
			LuaInterface.LuaScriptMgr.Push(L, o2);
			return 1;
		}
		// luaL_error does not return, so a call with the wrong argument count never reaches the
		// return below.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: FightCharacter.Create");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsAlive(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		bool b = fightCharacter.IsAlive();
		LuaInterface.LuaScriptMgr.Push(L, b);
		// Returns 1 because one boolean was pushed. Wrappers that only perform an action push
		// nothing and return 0.
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsTargetAlive(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		bool b = fightCharacter.IsTargetAlive();
		LuaInterface.LuaScriptMgr.Push(L, b);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetRange(System.IntPtr L)
	{
		// The expected count includes the unit itself, so c:SetRange(3.5) passes 2 values. The
		// range is narrowed from Lua's double to float.
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 2);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		float range = (float)LuaInterface.LuaScriptMgr.GetNumber(L, 2);
		fightCharacter.SetRange(range);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Kill(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.Kill();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Killed(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.Killed();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int KilledHideRandom(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.KilledHideRandom();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int BlowKilled(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.BlowKilled();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AttackTo(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 2);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		// The target is read from slot 2 as a FightCharacter. The caller stays in slot 1.
		FightCharacter fightCharacter2 = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObject(L, 2, typeof(FightCharacter));
		fightCharacter.AttackTo(fightCharacter2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AttackAt(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 2);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		// Slot 2 must hold a Vector3 that gives the point to attack.
		UnityEngine.Vector3 pos = LuaInterface.LuaScriptMgr.GetVector3(L, 2);
		fightCharacter.AttackAt(pos);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Siege(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 2);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		// The siege position is read from slot 2 as a Vector3.
		UnityEngine.Vector3 pos = LuaInterface.LuaScriptMgr.GetVector3(L, 2);
		fightCharacter.Siege(pos);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Victory(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.Victory();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Revive(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.Revive();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Stop(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.Stop();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int MoveTo(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 2);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		// The destination is read from slot 2 as a Vector3.
		UnityEngine.Vector3 pos = LuaInterface.LuaScriptMgr.GetVector3(L, 2);
		fightCharacter.MoveTo(pos);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int MoveForward(System.IntPtr L)
	{
		int num = LuaInterface.LuaDLL.lua_gettop(L);
		// The count includes the unit itself, so c:MoveForward(2.5) arrives with 2 values and
		// c:MoveForward(pos, 2.5) arrives with 3. Any other count raises an error.
		if (num == 2)
		{
			FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
			float speed = (float)LuaInterface.LuaScriptMgr.GetNumber(L, 2);
			fightCharacter.MoveForward(speed);
			return 0;
		}
		if (num == 3)
		{
			FightCharacter fightCharacter2 = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
			UnityEngine.Vector3 pos = LuaInterface.LuaScriptMgr.GetVector3(L, 2);
			float speed2 = (float)LuaInterface.LuaScriptMgr.GetNumber(L, 3);
			fightCharacter2.MoveForward(pos, speed2);
			return 0;
		}
		// As in Create, luaL_error does not return, so the return below is never reached.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: FightCharacter.MoveForward");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int MoveBackward(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 2);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		// Takes a speed only; unlike MoveForward, this method has no overload with a position.
		float speed = (float)LuaInterface.LuaScriptMgr.GetNumber(L, 2);
		fightCharacter.MoveBackward(speed);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Attack(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.Attack();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnAttack(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.OnAttack();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnHide(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 1);
		FightCharacter fightCharacter = (FightCharacter)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightCharacter");
		fightCharacter.OnHide();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object @object = LuaInterface.LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaInterface.LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Values that are not Unity objects become null above, and Unity's == treats destroyed
		// objects as null. Two such values therefore compare equal.
		bool b = @object == object2;
		LuaInterface.LuaScriptMgr.Push(L, b);
		return 1;
	}

	private static System.Type classType = typeof(FightCharacter);
}
