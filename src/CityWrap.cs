/*
 * Exposes the City component to Lua scripts by registering a library named "City" whose methods
 * and fields call into a live City instance. Register hands the regs and fields tables to
 * LuaScriptMgr.RegisterLib, with MonoBehaviour as the parent type, so Lua lookups fall through to
 * MonoBehaviour bindings for anything not listed here. Each field accessor reads the target object
 * from Lua stack slot 1 and raises a Lua error when it is missing. Each method wrapper checks the
 * argument count, takes self from slot 1, converts the remaining slots and forwards the call.
 * Every callback returns the number of values it leaves on the Lua stack.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Static holder of Lua callbacks for City; it keeps no per-call state apart from the cached
/// classType.
/// </summary>
public class CityWrap
{
    /// <summary>
    /// Lua-visible method names mapped to their callbacks; "New" points at a callback that always
    /// raises an error, and "__eq" gives Lua equality for City values.
    /// </summary>
    static LuaMethod[] regs = new LuaMethod[]
    {
        new LuaMethod("SelectBuilding", SelectBuilding),
        new LuaMethod("Snow", Snow),
        new LuaMethod("SnowStart", SnowStart),
        new LuaMethod("New", _CreateCity),
        new LuaMethod("GetClassType", GetClassType),
        new LuaMethod("__eq", Lua_Eq),
    };

    /// <summary>
    /// Lua-visible field names, each paired with a getter and a setter; the order has no effect,
    /// since lookup is by name.
    /// </summary>
    static LuaField[] fields = new LuaField[]
    {
        new LuaField("buildingList", get_buildingList, set_buildingList),
        new LuaField("fightStage", get_fightStage, set_fightStage),
        new LuaField("homeStage", get_homeStage, set_homeStage),
        new LuaField("camera", get_camera, set_camera),
        new LuaField("clearOnDisable", get_clearOnDisable, set_clearOnDisable),
        new LuaField("outUnlock", get_outUnlock, set_outUnlock),
        new LuaField("snow", get_snow, set_snow),
        new LuaField("snowDuration", get_snowDuration, set_snowDuration),
        new LuaField("snowInterval", get_snowInterval, set_snowInterval),
    };

    /// <summary>
    /// Must run against a state L before Lua code indexes City, otherwise the "City" library and
    /// its members do not exist in that state.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // Passing typeof(MonoBehaviour) as the base type lets members that are not listed in regs
        // or fields resolve through the MonoBehaviour registration.
        LuaScriptMgr.RegisterLib(L, "City", typeof(City), regs, fields, typeof(MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateCity(IntPtr L)
    {
        // luaL_error raises a Lua error and does not return to this method, so calling City.New
        // from Lua always fails with this message.
        LuaDLL.luaL_error(L, "City class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes the cached typeof(City) and reports one return value.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_buildingList(IntPtr L)
    {
        // Slot 1 holds the indexed value; GetLuaObject maps it back to its C# object, and the cast
        // to City is checked only through the null test below.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        // A null here means slot 1 did not resolve to a City, so an error is raised instead of
        // reading a field.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            // The message tells two cases apart: a plain Lua table yields "unknown member name",
            // while nil or any other type yields "attempt to index ... on a nil value".
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name buildingList");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index buildingList on a nil value");
            }
        }

        // Reached only when obj is non-null, because luaL_error does not return; the Transform
        // reference is pushed as one value.
        LuaScriptMgr.Push(L, obj.buildingList);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_fightStage(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fightStage");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fightStage on a nil value");
            }
        }

        // Same lookup and error path as get_buildingList; only the field name and its type differ.
        LuaScriptMgr.Push(L, obj.fightStage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_homeStage(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name homeStage");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index homeStage on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.homeStage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_camera(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name camera");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index camera on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.camera);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_clearOnDisable(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name clearOnDisable");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index clearOnDisable on a nil value");
            }
        }

        // clearOnDisable is pushed as a Transform reference, like buildingList and outUnlock.
        LuaScriptMgr.Push(L, obj.clearOnDisable);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_outUnlock(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name outUnlock");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index outUnlock on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.outUnlock);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_snow(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name snow");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index snow on a nil value");
            }
        }

        // snow is a GameObject reference, unlike the other reference fields, which are Transforms
        // or game-specific component types.
        LuaScriptMgr.Push(L, obj.snow);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_snowDuration(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name snowDuration");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index snowDuration on a nil value");
            }
        }

        // snowDuration and snowInterval are floats that LuaScriptMgr.Push hands to Lua as numbers.
        LuaScriptMgr.Push(L, obj.snowDuration);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_snowInterval(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name snowInterval");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index snowInterval on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.snowInterval);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_buildingList(IntPtr L)
    {
        // Setters share the getters' checks on slot 1, so assigning to a field of nil or of a
        // plain table fails with the same two messages.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name buildingList");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index buildingList on a nil value");
            }
        }

        // The new value comes from slot 3, not slot 2; GetUnityObject converts it to a Transform
        // before the assignment.
        obj.buildingList = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_fightStage(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fightStage");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fightStage on a nil value");
            }
        }

        // The value in slot 3 is converted to FightStage, so the Lua side must supply a FightStage
        // object for this field.
        obj.fightStage = (FightStage)LuaScriptMgr.GetUnityObject(L, 3, typeof(FightStage));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_homeStage(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name homeStage");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index homeStage on a nil value");
            }
        }

        // Same pattern as set_fightStage, converting slot 3 to HomeStage.
        obj.homeStage = (HomeStage)LuaScriptMgr.GetUnityObject(L, 3, typeof(HomeStage));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_camera(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name camera");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index camera on a nil value");
            }
        }

        // The field is typed Camera2D, so slot 3 is converted to Camera2D rather than
        // UnityEngine.Camera.
        obj.camera = (Camera2D)LuaScriptMgr.GetUnityObject(L, 3, typeof(Camera2D));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_clearOnDisable(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name clearOnDisable");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index clearOnDisable on a nil value");
            }
        }

        // clearOnDisable is assigned a Transform read from slot 3.
        obj.clearOnDisable = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_outUnlock(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name outUnlock");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index outUnlock on a nil value");
            }
        }

        obj.outUnlock = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_snow(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name snow");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index snow on a nil value");
            }
        }

        // snow takes a GameObject, so slot 3 is converted with typeof(UnityEngine.GameObject).
        obj.snow = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_snowDuration(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name snowDuration");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index snowDuration on a nil value");
            }
        }

        // GetNumber returns a double; the cast narrows it to float, so 0.1 from Lua is stored as
        // the nearest float, about 0.100000001.
        obj.snowDuration = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_snowInterval(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        City obj = (City)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name snowInterval");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index snowInterval on a nil value");
            }
        }

        // Same narrowing as snowDuration: the Lua number in slot 3 is stored as a float.
        obj.snowInterval = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SelectBuilding(IntPtr L)
    {
        // Requires exactly two stack values, self plus one Transform, so a call such as
        // city:SelectBuilding(t) passes this check.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // GetUnityObjectSelf reads self from slot 1 using the "City" type name; the method call
        // below uses the result directly.
        City obj = (City)LuaScriptMgr.GetUnityObjectSelf(L, 1, "City");
        // The building argument comes from slot 2 and is converted to Transform before it is
        // forwarded to City.SelectBuilding.
        UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
        obj.SelectBuilding(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Snow(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        City obj = (City)LuaScriptMgr.GetUnityObjectSelf(L, 1, "City");
        // Slot 2 is read as a Lua boolean and passed straight to City.Snow; the wrapper pushes
        // nothing, so Lua receives no result.
        bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
        obj.Snow(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SnowStart(IntPtr L)
    {
        // SnowStart takes only self, so any extra Lua argument fails the count check.
        LuaScriptMgr.CheckArgsCount(L, 1);
        City obj = (City)LuaScriptMgr.GetUnityObjectSelf(L, 1, "City");
        obj.SnowStart();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Both operands are cast with "as", so any value that is not a UnityEngine.Object becomes
        // null rather than raising an error.
        UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // The comparison uses UnityEngine.Object's == operator. If neither operand is a Unity
        // object, both casts give null and the result is true.
        bool o = arg0 == arg1;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Cached type pushed by GetClassType; it matches the type passed to RegisterLib.
    /// </summary>
    static Type classType = typeof(City);
}
