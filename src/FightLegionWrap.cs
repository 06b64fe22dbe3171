/*
 * Exposes FightLegion to Lua as a library named FightLegion. Register builds a table of method
 * callbacks and three field accessors, then hands them to LuaScriptMgr.RegisterLib with Legion
 * named as the base type. Every callback follows the same steps: read arguments from the Lua stack
 * by position, call the matching FightLegion member, push any result back, and return how many
 * values it pushed. Method callbacks check the argument count and take the legion from stack slot
 * 1, so Lua calls them with colon syntax. Instances come only through Create, because New always
 * raises an error.
 */
using System;
using LuaInterface;
using UnityEngine;

public class FightLegionWrap
{
    /// <summary>
    /// Cached Type of the wrapped class, handed back to Lua by GetClassType so scripts can obtain
    /// it without a typeof lookup per call.
    /// </summary>
    private static Type classType = typeof(FightLegion);

    public static void Register(IntPtr L)
    {
        // Each string is the name Lua scripts use, and the delegate beside it is the callback that
        // runs. Renaming a string changes the Lua-side API without touching C#. "New" is bound to
        // the error-raising _CreateFightLegion, and "__eq" to Lua_Eq so that == between two
        // legions in Lua reaches C#.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("Create", Create),
            new LuaMethod("Set", Set),
            new LuaMethod("Fill", Fill),
            new LuaMethod("IsAlive", IsAlive),
            new LuaMethod("GetNearestFightCharacter", GetNearestFightCharacter),
            new LuaMethod("GetRandomFightCharacter", GetRandomFightCharacter),
            new LuaMethod("GetPosition", GetPosition),
            new LuaMethod("Kill", Kill),
            new LuaMethod("Search", Search),
            new LuaMethod("Watch", Watch),
            new LuaMethod("Victory", Victory),
            new LuaMethod("AttackOnlyAlive", AttackOnlyAlive),
            new LuaMethod("AttackTarget", AttackTarget),
            new LuaMethod("AttackAt", AttackAt),
            new LuaMethod("Siege", Siege),
            new LuaMethod("SetMoveSpeed", SetMoveSpeed),
            new LuaMethod("RandomMoveSpeed", RandomMoveSpeed),
            new LuaMethod("SetRange", SetRange),
            new LuaMethod("RandomDie", RandomDie),
            new LuaMethod("RandomDieNormal", RandomDieNormal),
            new LuaMethod("RandomDieRandomHide", RandomDieRandomHide),
            new LuaMethod("MoveTo", MoveTo),
            new LuaMethod("MoveForward", MoveForward),
            new LuaMethod("MoveBackward", MoveBackward),
            new LuaMethod("AttackOnce", AttackOnce),
            new LuaMethod("OnEnemyDeath", OnEnemyDeath),
            new LuaMethod("New", _CreateFightLegion),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // Each field pairs a getter with a setter. The setters convert the incoming value
        // differently per field: side as an integer, fightStage as a boolean and fightStageRef as
        // a FightStage Unity object.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("side", get_side, set_side),
            new LuaField("fightStage", get_fightStage, set_fightStage),
            new LuaField("fightStageRef", get_fightStageRef, set_fightStageRef),
        };

        // Passes Legion as the final argument, so FightLegion is registered with Legion as its
        // base type alongside the methods and fields above.
        LuaScriptMgr.RegisterLib(L, "FightLegion", typeof(FightLegion), methods, fields, typeof(Legion));
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _CreateFightLegion(IntPtr L)
    {
        // luaL_error raises a Lua error rather than returning normally, so a script calling
        // FightLegion.New() fails here. Scripts have to use FightLegion.Create(level, size) to get
        // an instance.
        LuaDLL.luaL_error(L, "FightLegion class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        // One value is pushed, so the callback reports one result.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_side(IntPtr L)
    {
        // The getter receives the indexed object in slot 1. The cast succeeds on null, which the
        // check below handles.
        object target = LuaScriptMgr.GetLuaObject(L, 1);
        FightLegion legion = (FightLegion)target;

        // A null legion is reported in two ways. If slot 1 is a Lua table, the member is treated
        // as unknown on that table; otherwise the message says a nil value was indexed. Because
        // luaL_error raises, the legion.side read below only runs with a non-null legion.
        if (legion == null)
        {
            LuaTypes luaType = LuaDLL.lua_type(L, 1);
            if (luaType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name side");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index side on a nil value");
            }
        }

        // Pushes the current side and reports one return value to Lua.
        LuaScriptMgr.Push(L, legion.side);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_fightStage(IntPtr L)
    {
        object target = LuaScriptMgr.GetLuaObject(L, 1);
        FightLegion legion = (FightLegion)target;

        if (legion == null)
        {
            LuaTypes luaType = LuaDLL.lua_type(L, 1);
            if (luaType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fightStage");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fightStage on a nil value");
            }
        }

        // Pushes fightStage as a Lua boolean.
        LuaScriptMgr.Push(L, legion.fightStage);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_fightStageRef(IntPtr L)
    {
        object target = LuaScriptMgr.GetLuaObject(L, 1);
        FightLegion legion = (FightLegion)target;

        if (legion == null)
        {
            LuaTypes luaType = LuaDLL.lua_type(L, 1);
            if (luaType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fightStageRef");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fightStageRef on a nil value");
            }
        }

        // Pushes the FightStage reference, which Lua receives as whatever LuaScriptMgr.Push
        // produces for that object.
        LuaScriptMgr.Push(L, legion.fightStageRef);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_side(IntPtr L)
    {
        // The setter also takes the target object from slot 1 and raises the same errors as the
        // getter when it is missing.
        object target = LuaScriptMgr.GetLuaObject(L, 1);
        FightLegion legion = (FightLegion)target;

        if (legion == null)
        {
            LuaTypes luaType = LuaDLL.lua_type(L, 1);
            if (luaType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name side");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index side on a nil value");
            }
        }

        // The new value is read from slot 3, and slot 2 is not read here. GetNumber yields a
        // double, and the int cast truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
        // Returning 0 tells Lua nothing was pushed.
        legion.side = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_fightStage(IntPtr L)
    {
        object target = LuaScriptMgr.GetLuaObject(L, 1);
        FightLegion legion = (FightLegion)target;

        if (legion == null)
        {
            LuaTypes luaType = LuaDLL.lua_type(L, 1);
            if (luaType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fightStage");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fightStage on a nil value");
            }
        }

        // GetBoolean converts slot 3 to a C# bool before it replaces fightStage.
        legion.fightStage = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_fightStageRef(IntPtr L)
    {
        object target = LuaScriptMgr.GetLuaObject(L, 1);
        FightLegion legion = (FightLegion)target;

        if (legion == null)
        {
            LuaTypes luaType = LuaDLL.lua_type(L, 1);
            if (luaType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fightStageRef");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fightStageRef on a nil value");
            }
        }

        // GetUnityObject is asked for a FightStage at slot 3, and the result is cast back to
        // FightStage before being stored.
        legion.fightStageRef = (FightStage)LuaScriptMgr.GetUnityObject(L, 3, typeof(FightStage));
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Create(IntPtr L)
    {
        // Create is a static call with no self, so exactly two arguments are required.
        // FightLegion.Create(3, 12) passes level 3 and size 12, and fractional numbers are
        // truncated by the int casts.
        LuaScriptMgr.CheckArgsCount(L, 2);
        int level = (int)LuaScriptMgr.GetNumber(L, 1);
        int size = (int)LuaScriptMgr.GetNumber(L, 2);
        FightLegion result = FightLegion.Create(level, size);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Set(IntPtr L)
    {
        // The count includes the legion itself, so legion:Set(x, y) supplies three arguments.
        // GetUnityObjectSelf reads that legion from slot 1 under the name "FightLegion".
        LuaScriptMgr.CheckArgsCount(L, 3);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        int inx = (int)LuaScriptMgr.GetNumber(L, 2);
        int iny = (int)LuaScriptMgr.GetNumber(L, 3);
        // Both coordinates have been truncated to int before Set receives them.
        legion.Set(inx, iny);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Fill(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        int count = (int)LuaScriptMgr.GetNumber(L, 2);
        // count arrives as a Lua number and is truncated to int, so 4.7 fills with 4.
        legion.Fill(count);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int IsAlive(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        // The bool from IsAlive is pushed as a Lua boolean.
        bool alive = legion.IsAlive();
        LuaScriptMgr.Push(L, alive);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetNearestFightCharacter(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        // GetVector3 converts slot 2 into a UnityEngine.Vector3 for the distance query.
        Vector3 position = LuaScriptMgr.GetVector3(L, 2);
        FightCharacter character = legion.GetNearestFightCharacter(position);
        // Whatever GetNearestFightCharacter returns is pushed unchanged as the single result.
        LuaScriptMgr.Push(L, character);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetRandomFightCharacter(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        // Only self is passed; the character chosen by GetRandomFightCharacter is pushed as the
        // single result.
        FightCharacter character = legion.GetRandomFightCharacter();
        LuaScriptMgr.Push(L, character);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetPosition(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        // The legion's position is pushed back as a Vector3, one result.
        Vector3 position = legion.GetPosition();
        LuaScriptMgr.Push(L, position);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Kill(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        // The target in slot 2 is fetched as a FightCharacter Unity object. Kill's bool result is
        // then pushed, so Lua sees whether the kill happened.
        FightCharacter target = (FightCharacter)LuaScriptMgr.GetUnityObject(L, 2, typeof(FightCharacter));
        bool killed = legion.Kill(target);
        LuaScriptMgr.Push(L, killed);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Search(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        // Search, Watch, Victory and the other argument-free actions below take only self, call
        // the member and push nothing.
        legion.Search();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Watch(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        legion.Watch();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Victory(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        legion.Victory();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AttackOnlyAlive(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        legion.AttackOnlyAlive();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AttackTarget(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        legion.AttackTarget();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AttackAt(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        // The attack position in slot 2 is converted to a Vector3 before AttackAt runs.
        Vector3 position = LuaScriptMgr.GetVector3(L, 2);
        legion.AttackAt(position);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Siege(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        // Siege takes its destination the same way, as a Vector3 from slot 2.
        Vector3 position = LuaScriptMgr.GetVector3(L, 2);
        legion.Siege(position);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int SetMoveSpeed(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        // GetNumber gives a double, and the float cast may lose precision before SetMoveSpeed
        // receives the value.
        float moveSpeed = (float)LuaScriptMgr.GetNumber(L, 2);
        legion.SetMoveSpeed(moveSpeed);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int RandomMoveSpeed(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        legion.RandomMoveSpeed();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int SetRange(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        // The range arrives as a double and is narrowed to float in the same way as move speed.
        float range = (float)LuaScriptMgr.GetNumber(L, 2);
        legion.SetRange(range);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int RandomDie(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        legion.RandomDie();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int RandomDieNormal(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        legion.RandomDieNormal();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int RandomDieRandomHide(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        legion.RandomDieRandomHide();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int MoveTo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        // MoveTo reads its destination from slot 2 as a Vector3, so Lua must pass a value
        // GetVector3 can convert.
        Vector3 targetPosition = LuaScriptMgr.GetVector3(L, 2);
        legion.MoveTo(targetPosition);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int MoveForward(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        // MoveForward and MoveBackward each take a single float distance from slot 2.
        float distance = (float)LuaScriptMgr.GetNumber(L, 2);
        legion.MoveForward(distance);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int MoveBackward(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        float distance = (float)LuaScriptMgr.GetNumber(L, 2);
        legion.MoveBackward(distance);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AttackOnce(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        legion.AttackOnce();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int OnEnemyDeath(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FightLegion legion = (FightLegion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FightLegion");
        // The second argument is fetched as a FightLegion rather than a FightCharacter, so Lua
        // passes the killing legion here.
        FightLegion killer = (FightLegion)LuaScriptMgr.GetUnityObject(L, 2, typeof(FightLegion));
        legion.OnEnemyDeath(killer);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as-casts yield null for anything that is not a UnityEngine.Object. The comparison
        // below uses UnityEngine.Object's == operator, so two such non-Unity arguments both become
        // null and compare equal, and Lua receives true.
        UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool equal = left == right;
        LuaScriptMgr.Push(L, equal);
        return 1;
    }
}
