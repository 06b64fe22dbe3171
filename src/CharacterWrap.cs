/*
 * Exposes the Character MonoBehaviour to Lua through LuaInterface by pairing each Lua-visible name
 * with a static callback that works on the Lua stack. Register gathers method callbacks and
 * property getter/setter pairs and hands both tables to LuaScriptMgr.RegisterLib under the name
 * "Character". Instance callbacks read the Character from stack slot 1 and their arguments from
 * the slots after it, forward the call to the Character member, push any result, and return how
 * many values they pushed. Property accessors find their target with GetLuaObject and report a Lua
 * error when it is null. Lua functions assigned to the three event properties are wrapped in C#
 * delegates that call back into the Lua state.
 */
using System;
using LuaInterface;

public class CharacterWrap
{
	/// <summary>
	/// Every member is static, so an instance holds no state and is never needed by the
	/// registration.
	/// </summary>
	public CharacterWrap() {}

	/// <summary>
	/// Scripts on a Lua state can reach none of these callbacks until this has run on that state,
	/// because RegisterLib is what receives the tables built below.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The strings are the names Lua scripts call, so renaming one breaks every script that
		// uses it. "New" maps to a callback that only reports an error, and "__eq" is the Lua
		// equality metamethod, handled by Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetShape", SetShape),
			new LuaMethod("SetPosition", SetPosition),
			new LuaMethod("SetSpeed", SetSpeed),
			new LuaMethod("SetWalkAnimeSpeed", SetWalkAnimeSpeed),
			new LuaMethod("MoveTo", MoveTo),
			new LuaMethod("MoveForward", MoveForward),
			new LuaMethod("MoveBackward", MoveBackward),
			new LuaMethod("Stop", Stop),
			new LuaMethod("TurnTo", TurnTo),
			new LuaMethod("Hide", Hide),
			new LuaMethod("Show", Show),
			new LuaMethod("Walk", Walk),
			new LuaMethod("Attack", Attack),
			new LuaMethod("Idle", Idle),
			new LuaMethod("Die", Die),
			new LuaMethod("SP1", SP1),
			new LuaMethod("SP2", SP2),
			new LuaMethod("OnShow", OnShow),
			new LuaMethod("OnHide", OnHide),
			new LuaMethod("OnAttack", OnAttack),
			new LuaMethod("OnDie", OnDie),
			new LuaMethod("OnSP1", OnSP1),
			new LuaMethod("OnSP2", OnSP2),
			new LuaMethod("ClearStatic", ClearStatic),
			new LuaMethod("Create", Create),
			new LuaMethod("GetShape", GetShape),
			new LuaMethod("GetShapeNumPerLegion", GetShapeNumPerLegion),
			new LuaMethod("New", _CreateCharacter),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each LuaField pairs a getter with a setter under one Lua name. The last three entries
		// pass null as the setter, so targetDirection, currShape and currDirection are read-only
		// from Lua. Names such as defalutDirction are matched exactly as spelled by scripts.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onMoveEnd", get_onMoveEnd, set_onMoveEnd),
			new LuaField("onSP1End", get_onSP1End, set_onSP1End),
			new LuaField("onSP2End", get_onSP2End, set_onSP2End),
			new LuaField("shapeID", get_shapeID, set_shapeID),
			new LuaField("moveSpeed", get_moveSpeed, set_moveSpeed),
			new LuaField("defalutDirction", get_defalutDirction, set_defalutDirction),
			new LuaField("defalutAction", get_defalutAction, set_defalutAction),
			new LuaField("hideOnDeath", get_hideOnDeath, set_hideOnDeath),
			new LuaField("disableOnHide", get_disableOnHide, set_disableOnHide),
			new LuaField("targetDirection", get_targetDirection, null),
			new LuaField("currShape", get_currShape, null),
			new LuaField("currDirection", get_currDirection, null),
		};

		// MonoBehaviour is passed as the base type alongside the Character type and both tables.
		LuaScriptMgr.RegisterLib(L, "Character", typeof(Character), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCharacter(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Character class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type held in classType, not an instance, and returns 1 for that one
		// value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onMoveEnd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		// A null result is split into two messages by the Lua type of slot 1: a table reports an
		// unknown member, and any other value, nil included, reports indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name onMoveEnd");
			else
				LuaDLL.luaL_error(L, "attempt to index onMoveEnd on a nil value");
		}
		// Pushes the delegate itself as a single return value.
		LuaScriptMgr.Push(L, obj.onMoveEnd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onSP1End(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name onSP1End");
			else
				LuaDLL.luaL_error(L, "attempt to index onSP1End on a nil value");
		}
		LuaScriptMgr.Push(L, obj.onSP1End);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onSP2End(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name onSP2End");
			else
				LuaDLL.luaL_error(L, "attempt to index onSP2End on a nil value");
		}
		LuaScriptMgr.Push(L, obj.onSP2End);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shapeID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name shapeID");
			else
				LuaDLL.luaL_error(L, "attempt to index shapeID on a nil value");
		}
		// shapeID goes back to Lua as a number.
		LuaScriptMgr.Push(L, obj.shapeID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name moveSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index moveSpeed on a nil value");
		}
		LuaScriptMgr.Push(L, obj.moveSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_defalutDirction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name defalutDirction");
			else
				LuaDLL.luaL_error(L, "attempt to index defalutDirction on a nil value");
		}
		LuaScriptMgr.Push(L, obj.defalutDirction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_defalutAction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name defalutAction");
			else
				LuaDLL.luaL_error(L, "attempt to index defalutAction on a nil value");
		}
		LuaScriptMgr.Push(L, obj.defalutAction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hideOnDeath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name hideOnDeath");
			else
				LuaDLL.luaL_error(L, "attempt to index hideOnDeath on a nil value");
		}
		// hideOnDeath goes back to Lua as a boolean.
		LuaScriptMgr.Push(L, obj.hideOnDeath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_disableOnHide(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name disableOnHide");
			else
				LuaDLL.luaL_error(L, "attempt to index disableOnHide on a nil value");
		}
		LuaScriptMgr.Push(L, obj.disableOnHide);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetDirection(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetDirection");
			else
				LuaDLL.luaL_error(L, "attempt to index targetDirection on a nil value");
		}
		// targetDirection has a getter and no setter in the fields table, so Lua can read it but
		// not assign it.
		LuaScriptMgr.Push(L, obj.targetDirection);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currShape(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name currShape");
			else
				LuaDLL.luaL_error(L, "attempt to index currShape on a nil value");
		}
		// currShape goes through PushObject rather than a typed Push overload, the same way
		// GetShape pushes its result.
		LuaScriptMgr.PushObject(L, obj.currShape);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currDirection(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name currDirection");
			else
				LuaDLL.luaL_error(L, "attempt to index currDirection on a nil value");
		}
		LuaScriptMgr.Push(L, obj.currDirection);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onMoveEnd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name onMoveEnd");
			else
				LuaDLL.luaL_error(L, "attempt to index onMoveEnd on a nil value");
		}


		// The branch depends on the Lua type of slot 3, so a plain Lua function and an existing
		// .NET delegate are each converted their own way.
		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 // For a value that is not a Lua function, GetNetObject is asked for a
			 // Character.OnEvent, which covers a delegate that was pushed from C# earlier.
			 obj.onMoveEnd = (Character.OnEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(Character.OnEvent));
		}
		else
		{
			// GetLuaFunction keeps a reference to the Lua function, so the closure below can still
			// call it after this setter has returned.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// The closure captures func and the state pointer L from this call. Each invocation
			// pushes its one argument and runs the Lua function in protected mode.
			obj.onMoveEnd = (arg0) =>
			{
				// BeginPCall returns the stack top before the call. EndPCall uses it to restore
				// the stack, so results and error values left by the Lua function are cleared
				// before C# continues.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, arg0);
				// The 1 tells PCall that one argument, arg0, was pushed after BeginPCall.
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onSP1End(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name onSP1End");
			else
				LuaDLL.luaL_error(L, "attempt to index onSP1End on a nil value");
		}


		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 // Same conversion as in set_onMoveEnd, applied to onSP1End.
			 obj.onSP1End = (Character.OnEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(Character.OnEvent));
		}
		else
		{
			// Same Lua-function wrapping as in set_onMoveEnd: one argument is pushed, and the
			// stack is restored afterwards.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			obj.onSP1End = (arg0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, arg0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onSP2End(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name onSP2End");
			else
				LuaDLL.luaL_error(L, "attempt to index onSP2End on a nil value");
		}


		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 // Same conversion as in set_onMoveEnd, applied to onSP2End.
			 obj.onSP2End = (Character.OnEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(Character.OnEvent));
		}
		else
		{
			// Same Lua-function wrapping as in set_onMoveEnd, applied to onSP2End.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			obj.onSP2End = (arg0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, arg0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shapeID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name shapeID");
			else
				LuaDLL.luaL_error(L, "attempt to index shapeID on a nil value");
		}
		// The Lua number arrives as a double, and the int cast truncates toward zero: 2.7 becomes
		// 2 and -2.7 becomes -2.
		obj.shapeID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moveSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name moveSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index moveSpeed on a nil value");
		}
		// The double is narrowed to float, so some precision beyond float range is lost.
		obj.moveSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_defalutDirction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name defalutDirction");
			else
				LuaDLL.luaL_error(L, "attempt to index defalutDirction on a nil value");
		}
		// The int cast truncates here as it does for shapeID.
		obj.defalutDirction = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_defalutAction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name defalutAction");
			else
				LuaDLL.luaL_error(L, "attempt to index defalutAction on a nil value");
		}
		obj.defalutAction = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hideOnDeath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name hideOnDeath");
			else
				LuaDLL.luaL_error(L, "attempt to index hideOnDeath on a nil value");
		}
		// GetBoolean reads slot 3 as the new hideOnDeath value.
		obj.hideOnDeath = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_disableOnHide(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Character obj = (Character)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name disableOnHide");
			else
				LuaDLL.luaL_error(L, "attempt to index disableOnHide on a nil value");
		}
		obj.disableOnHide = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetShape(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetShape(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		// GetVector3 converts the Lua value in slot 2 into a UnityEngine.Vector3.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.SetPosition(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetSpeed(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWalkAnimeSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetWalkAnimeSpeed(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.MoveTo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveForward(IntPtr L)
	{
		// The overload is chosen by stack size alone, with slot types unchecked. c:MoveForward(5)
		// gives 2 slots and calls MoveForward(float). c:MoveForward(v, 5) gives 3 slots and calls
		// MoveForward(Vector3, float). Any other count reports an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
			float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
			obj.MoveForward(arg0);
			return 0;
		}
		else if (count == 3)
		{
			Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			obj.MoveForward(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Character.MoveForward");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveBackward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.MoveBackward(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		obj.Stop();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TurnTo(IntPtr L)
	{
		// Both branches need exactly 2 slots and are told apart by the type of slot 2. c:TurnTo(3)
		// matches the int check and calls TurnTo(int), while a vector table matches the LuaTable
		// check and calls TurnTo(Vector3).
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Character), typeof(int)))
		{
			Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
			// lua_tonumber returns a double, and the cast truncates it, so 3.9 becomes 3.
			int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			obj.TurnTo(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Character), typeof(LuaTable)))
		{
			Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
			obj.TurnTo(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Character.TurnTo");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Hide(IntPtr L)
	{
		// With only the object on the stack, Hide() runs. With one extra value, that value is read
		// as a boolean and passed to Hide(bool).
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
			obj.Hide();
			return 0;
		}
		else if (count == 2)
		{
			Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			obj.Hide(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Character.Hide");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Show(IntPtr L)
	{
		// Dispatches the same way as Hide: 1 slot calls Show() and 2 slots call Show(bool).
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
			obj.Show();
			return 0;
		}
		else if (count == 2)
		{
			Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			obj.Show(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Character.Show");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Walk(IntPtr L)
	{
		// A count of 1 means the object is the only slot, so this and the parameterless actions
		// after it take no arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		obj.Walk();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Attack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		obj.Attack();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Idle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		obj.Idle();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Die(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		obj.Die();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SP1(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		obj.SP1();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SP2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		obj.SP2();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnShow(IntPtr L)
	{
		// The handler is exposed directly, so Lua can invoke OnShow without going through Show.
		// OnHide, OnAttack, OnDie, OnSP1 and OnSP2 follow the same pattern.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		obj.OnShow();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnHide(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		obj.OnHide();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAttack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		obj.OnAttack();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDie(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		obj.OnDie();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSP1(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		obj.OnSP1();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSP2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Character obj = (Character)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Character");
		obj.OnSP2();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearStatic(IntPtr L)
	{
		// This is static and takes no object, so the stack must be empty. That means a dot call,
		// Character.ClearStatic(), because a colon call would add a slot.
		LuaScriptMgr.CheckArgsCount(L, 0);
		Character.ClearStatic();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Create is static, so its single int argument is in slot 1 rather than slot 2. The new
		// Character is pushed, and the callback returns 1 for that value.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		Character o = Character.Create(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShape(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The id in slot 1 is truncated to int before the lookup, and the resulting
		// Character.Shape is pushed with PushObject.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		Character.Shape o = Character.GetShape(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShapeNumPerLegion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// The int result is pushed back to Lua as a number.
		int o = Character.GetShapeNumPerLegion(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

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
	/// Set by a static initializer before any static member of this class runs, so it is ready
	/// before GetClassType pushes it.
	/// </summary>
	static Type classType = typeof(Character);
}
