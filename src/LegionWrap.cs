/*
 * Exposes the Legion component to Lua: Register builds one table of named callbacks for methods
 * and one of getter/setter pairs for fields, then passes both to LuaScriptMgr.RegisterLib under
 * the Lua name "Legion" with MonoBehaviour as its base type. Each callback reads its arguments
 * from the Lua stack by position, with the Legion instance at index 1 for instance members, calls
 * the matching Legion member, pushes any result and returns how many values it pushed. Overloads
 * are picked by the argument count from lua_gettop, and for TurnTo also by argument type. Register
 * has to run before any Lua code uses the "Legion" name.
 */
using System;
using LuaInterface;

/// <summary>
/// Static holder of the Lua callbacks; it keeps no state apart from classType, which GetClassType
/// pushes.
/// </summary>
public class LegionWrap {
    /// <summary>
    /// Runs once per Lua state L; every callback below is reached only through the tables built
    /// here.
    /// </summary>
    public static void Register(IntPtr L) {
        // Each entry pairs the name Lua code calls with its callback, so renaming a string changes
        // the script-facing API without touching Legion itself. "New" maps to a callback that
        // always raises an error, so Lua cannot construct a Legion directly, and "__eq" is the
        // metamethod Lua uses for the == operator on two Legion values.
        LuaMethod[] regs = new LuaMethod[] {
            new LuaMethod("Set", Set),
            new LuaMethod("Create", Create),
            new LuaMethod("Sort", Sort),
            new LuaMethod("SortLine", SortLine),
            new LuaMethod("TurnTo", TurnTo),
            new LuaMethod("SetScale", SetScale),
            new LuaMethod("MoveForward", MoveForward),
            new LuaMethod("MoveBackward", MoveBackward),
            new LuaMethod("MoveTo", MoveTo),
            new LuaMethod("Attack", Attack),
            new LuaMethod("Stop", Stop),
            new LuaMethod("Hide", Hide),
            new LuaMethod("Show", Show),
            new LuaMethod("Walk", Walk),
            new LuaMethod("Die", Die),
            new LuaMethod("OnMoveEnd", OnMoveEnd),
            new LuaMethod("New", _CreateLegion),
            new LuaMethod("GetClassType", GetClassType),
		    new LuaMethod("__eq", Lua_Eq),
        };
        
        // A null setter makes a field read-only from Lua, so shapeID, Count, maxNum and direction
        // can be read but not assigned. MatrixSize is static on Legion, so its getter and setter
        // never look at an instance.
        LuaField[] fields = new LuaField[] {
            new LuaField("MatrixSize", get_MatrixSize, set_MatrixSize),
            new LuaField("sortOnStart", get_sortOnStart, set_sortOnStart),
            new LuaField("overrideMatrixSize", get_overrideMatrixSize, set_overrideMatrixSize),
            new LuaField("overrideMatrix", get_overrideMatrix, set_overrideMatrix),
            new LuaField("defaultDirection", get_defaultDirection, set_defaultDirection),
            new LuaField("shapeID", get_shapeID, null),
            new LuaField("Count", get_Count, null),
            new LuaField("maxNum", get_maxNum, null),
            new LuaField("direction", get_direction, null),
        };

        // The MonoBehaviour base type is passed along with the two tables, so inherited members
        // can be looked up through it.
        LuaScriptMgr.RegisterLib(L, "Legion", typeof(Legion), regs, fields, typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateLegion(IntPtr L) {
        // luaL_error does not return to the caller; the Lua call fails with this message, and the
        // return below is only there because an int method must return a value on every path.
        LuaDLL.luaL_error(L, "Legion class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L) {
        // classType is a static field initialised to typeof(Legion), so it is set before any
        // static method of this class runs.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MatrixSize(IntPtr L) {
        // Pushes the static array as a Lua value, and the single return value tells Lua one result
        // was pushed.
        LuaScriptMgr.PushArray(L, Legion.MatrixSize);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_sortOnStart(IntPtr L) {
        // Every instance getter and setter follows this pattern: fetch the object at index 1 and
        // cast it to Legion, then raise a Lua error when it is null.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Legion obj = (Legion)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            // A table at index 1 with no matching Legion gives the "unknown member" message; any
            // other value, such as nil, gives the "nil value" message. Either way luaL_error does
            // not return, so the member access below runs only with a non-null obj.
            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name sortOnStart");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index sortOnStart on a nil value");
            }
        }

        // The field value goes onto the stack as the getter's single result.
        LuaScriptMgr.Push(L, obj.sortOnStart);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_overrideMatrixSize(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Legion obj = (Legion)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name overrideMatrixSize");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index overrideMatrixSize on a nil value");
            }
        }

        // Same pattern as the sortOnStart getter, pushing the overrideMatrixSize value.
        LuaScriptMgr.Push(L, obj.overrideMatrixSize);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_overrideMatrix(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Legion obj = (Legion)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name overrideMatrix");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index overrideMatrix on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.overrideMatrix);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_defaultDirection(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Legion obj = (Legion)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name defaultDirection");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index defaultDirection on a nil value");
            }
        }

        // Same pattern, pushing defaultDirection, which the setter below stores as an int.
        LuaScriptMgr.Push(L, obj.defaultDirection);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_shapeID(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Legion obj = (Legion)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name shapeID");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index shapeID on a nil value");
            }
        }

        // shapeID has no setter registered, so this getter is Lua's only access to it.
        LuaScriptMgr.Push(L, obj.shapeID);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Count(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Legion obj = (Legion)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name Count");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
            }
        }

        // Count is read-only from Lua; only the Legion code changes it.
        LuaScriptMgr.Push(L, obj.Count);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_maxNum(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Legion obj = (Legion)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name maxNum");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index maxNum on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.maxNum);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_direction(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Legion obj = (Legion)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name direction");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index direction on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.direction);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_MatrixSize(IntPtr L) {
        // The setter's new value sits at stack index 3 and is read as an array of floats, then
        // assigned to the static field, so every Legion sees the new MatrixSize. No instance is
        // fetched, so index 1 is not checked.
        Legion.MatrixSize = LuaScriptMgr.GetArrayNumber<System.Single>(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_sortOnStart(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Legion obj = (Legion)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name sortOnStart");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index sortOnStart on a nil value");
            }
        }

        // The new value is taken from index 3 as a boolean, after the same null check the getters
        // use.
        obj.sortOnStart = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_overrideMatrixSize(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Legion obj = (Legion)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name overrideMatrixSize");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index overrideMatrixSize on a nil value");
            }
        }

        // The value at index 3 is read as a Vector2.
        obj.overrideMatrixSize = LuaScriptMgr.GetVector2(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_overrideMatrix(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Legion obj = (Legion)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name overrideMatrix");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index overrideMatrix on a nil value");
            }
        }

        // The value at index 3 is also read as a Vector2, the same as for overrideMatrixSize.
        obj.overrideMatrix = LuaScriptMgr.GetVector2(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_defaultDirection(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Legion obj = (Legion)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name defaultDirection");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index defaultDirection on a nil value");
            }
        }

        // The cast to int truncates toward zero: 2.7 gives 2 and -2.7 gives -2.
        obj.defaultDirection = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Set(IntPtr L) {
        // Exactly two arguments are required: the Legion at index 1 and a number at index 2, which
        // the cast below truncates to an int.
        LuaScriptMgr.CheckArgsCount(L, 2);
        Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
        System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
        obj.Set(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Create(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Create is static, so the stack holds no self and both numbers start at index 1; each is
        // truncated to an int, so Create(3.8, 2) calls Legion.Create(3, 2).
        System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
        System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
        Legion o = Legion.Create(arg0,arg1);
        // Whatever Legion.Create returns is pushed as the single result for Lua to keep and use
        // with the instance methods.
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Sort(IntPtr L) {
        // Called with only self, the parameterless Sort runs; with self plus one more value, that
        // value is read as a Vector3. Any other count raises an error.
        int count = LuaDLL.lua_gettop(L);

        if (count == 1) {
            Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
            obj.Sort();
            return 0;
        }
        else if (count == 2) {
            Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
            UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
            obj.Sort(arg0);
            return 0;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: Legion.Sort");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SortLine(IntPtr L) {
        int count = LuaDLL.lua_gettop(L);

        // With two arguments SortLine gets only a Vector3; with three, the number at index 3 is
        // passed as a float as well.
        if (count == 2) {
            Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
            UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
            obj.SortLine(arg0);
            return 0;
        }
        else if (count == 3) {
            Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
            UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
            System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
            obj.SortLine(arg0,arg1);
            return 0;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: Legion.SortLine");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TurnTo(IntPtr L) {
        int count = LuaDLL.lua_gettop(L);

        // Both overloads take two arguments, so the type check decides: a number at index 2
        // selects the int overload and a table selects the Vector3 overload. The number check runs
        // first, and lua_tonumber followed by the int cast truncates, so TurnTo(3.9) calls
        // TurnTo(3).
        if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Legion), typeof(System.Int32))) {
            Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
            System.Int32 arg0 = (int)LuaDLL.lua_tonumber(L, 2);
            obj.TurnTo(arg0);
            return 0;
        }
        else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Legion), typeof(LuaInterface.LuaTable))) {
            Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
            UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
            obj.TurnTo(arg0);
            return 0;
        }
        // This point is reached for any count other than 2, or when the second argument is neither
        // a number nor a table.
        LuaDLL.luaL_error(L, "invalid arguments to method: Legion.TurnTo");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetScale(IntPtr L) {
        // One float argument after self; CheckArgsCount rejects any other count before the object
        // is read.
        LuaScriptMgr.CheckArgsCount(L, 2);
        Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
        System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.SetScale(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int MoveForward(IntPtr L) {
        int count = LuaDLL.lua_gettop(L);

        // The argument count decides the overload: self plus one number, or self plus a Vector3
        // and a number. The count alone does the choosing, so the values at those positions have
        // to have those types.
        if (count == 2) {
            Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
            System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
            obj.MoveForward(arg0);
            return 0;
        }
        else if (count == 3) {
            Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
            UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
            System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
            obj.MoveForward(arg0,arg1);
            return 0;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: Legion.MoveForward");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int MoveBackward(IntPtr L) {
        // Unlike MoveForward, MoveBackward has only the single-number form.
        LuaScriptMgr.CheckArgsCount(L, 2);
        Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
        System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.MoveBackward(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int MoveTo(IntPtr L) {
        // The destination is read from index 2 as a Vector3.
        LuaScriptMgr.CheckArgsCount(L, 2);
        Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
        obj.MoveTo(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Attack(IntPtr L) {
        // Takes no argument besides self; the same goes for Stop, Walk and Die below.
        LuaScriptMgr.CheckArgsCount(L, 1);
        Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
        obj.Attack();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Stop(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
        obj.Stop();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Hide(IntPtr L) {
        int count = LuaDLL.lua_gettop(L);

        // Hide can be called with self alone or with one extra boolean read from index 2.
        if (count == 1) {
            Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
            obj.Hide();
            return 0;
        }
        else if (count == 2) {
            Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
            System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
            obj.Hide(arg0);
            return 0;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: Legion.Hide");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Show(IntPtr L) {
        int count = LuaDLL.lua_gettop(L);

        // Show can be called with self alone or with one extra number, passed on as a float.
        if (count == 1) {
            Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
            obj.Show();
            return 0;
        }
        else if (count == 2) {
            Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
            System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
            obj.Show(arg0);
            return 0;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: Legion.Show");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Walk(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
        obj.Walk();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Die(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
        obj.Die();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnMoveEnd(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        Legion obj = (Legion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Legion");
        // The second argument has to resolve to a Character Unity object; it is passed unchanged
        // to Legion.OnMoveEnd.
        Character arg0 = (Character)LuaScriptMgr.GetUnityObject(L, 2, typeof(Character));
        obj.OnMoveEnd(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The `as` casts turn any value that is not a UnityEngine.Object into null. The comparison
        // then uses UnityEngine.Object's == operator, which also treats a destroyed object as
        // equal to null, so two destroyed Legions compare equal, and so do two arguments that
        // neither resolve to a Unity object.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        // The boolean is pushed as the single result that Lua's == operator gets from this
        // metamethod.
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Read by GetClassType; it is initialised here rather than per call, so every call pushes the
    /// same Type object.
    /// </summary>
    static Type classType = typeof(Legion);
}
