public class FightAnimeControllerWrap
{
	public FightAnimeControllerWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		LuaInterface.LuaMethod[] regs = new LuaInterface.LuaMethod[]
		{
			new LuaInterface.LuaMethod("Set", FightAnimeControllerWrap.Set),
			new LuaInterface.LuaMethod("New", FightAnimeControllerWrap._CreateFightAnimeController),
			new LuaInterface.LuaMethod("GetClassType", FightAnimeControllerWrap.GetClassType),
			new LuaInterface.LuaMethod("__eq", FightAnimeControllerWrap.Lua_Eq)
		};
		LuaInterface.LuaField[] fields = new LuaInterface.LuaField[]
		{
			new LuaInterface.LuaField("winstate", FightAnimeControllerWrap.get_winstate, FightAnimeControllerWrap.set_winstate),
			new LuaInterface.LuaField("legions", FightAnimeControllerWrap.get_legions, FightAnimeControllerWrap.set_legions)
		};
		LuaInterface.LuaScriptMgr.RegisterLib(L, "FightAnimeController", typeof(FightAnimeController), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateFightAnimeController(System.IntPtr L)
	{
		// Scripts cannot construct a controller and only work with instances that already exist.
		LuaInterface.LuaDLL.luaL_error(L, "FightAnimeController class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_winstate(System.IntPtr L)
	{
		object luaObject = LuaInterface.LuaScriptMgr.GetLuaObject(L, 1);
		FightAnimeController fightAnimeController = (FightAnimeController)luaObject;
		// The controller is registered with MonoBehaviour as its base, so this test uses Unity's
		// equality. A destroyed controller also counts as null here.
		if (fightAnimeController == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			// A table in slot 1 means the field was looked up on a Lua table, not on a wrapped
			// controller, so the error names an unknown member instead of a nil value.
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name winstate");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index winstate on a nil value");
			}
		}
		// luaL_error raises a Lua error and does not return, so this push is reached only with a
		// live controller.
		LuaInterface.LuaScriptMgr.Push(L, fightAnimeController.winstate);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_legions(System.IntPtr L)
	{
		object luaObject = LuaInterface.LuaScriptMgr.GetLuaObject(L, 1);
		FightAnimeController fightAnimeController = (FightAnimeController)luaObject;
		if (fightAnimeController == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name legions");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index legions on a nil value");
			}
		}
		LuaInterface.LuaScriptMgr.PushArray(L, fightAnimeController.legions);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_winstate(System.IntPtr L)
	{
		object luaObject = LuaInterface.LuaScriptMgr.GetLuaObject(L, 1);
		FightAnimeController fightAnimeController = (FightAnimeController)luaObject;
		if (fightAnimeController == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name winstate");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index winstate on a nil value");
			}
		}
		// Slot 3 holds the assigned value because Lua passes the object, the field name and the
		// value to a field setter. The cast truncates toward zero, so 2.9 becomes 2 and -1.5
		// becomes -1.
		fightAnimeController.winstate = (int)LuaInterface.LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_legions(System.IntPtr L)
	{
		object luaObject = LuaInterface.LuaScriptMgr.GetLuaObject(L, 1);
		FightAnimeController fightAnimeController = (FightAnimeController)luaObject;
		if (fightAnimeController == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name legions");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index legions on a nil value");
			}
		}
		// Reads the Lua array in slot 3 as Animator items.
		fightAnimeController.legions = LuaInterface.LuaScriptMgr.GetArrayObject<UnityEngine.Animator>(L, 3);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Set(System.IntPtr L)
	{
		LuaInterface.LuaScriptMgr.CheckArgsCount(L, 2);
		FightAnimeController fightAnimeController = (FightAnimeController)LuaInterface.LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightAnimeController");
		int anime = (int)LuaInterface.LuaScriptMgr.GetNumber(L, 2);
		fightAnimeController.Set(anime);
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

	private static System.Type classType = typeof(FightAnimeController);
}
