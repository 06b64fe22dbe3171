/*
 * Exposes the Camera2D component to Lua scripts through the LuaInterface binding layer. Register
 * builds one array of method entries and one of field entries, each pairing a Lua-visible name
 * with a static callback, and hands both to LuaScriptMgr.RegisterLib under the name "Camera2D".
 * Every callback receives the raw Lua state, reads its arguments from numbered stack slots,
 * forwards the call to the Camera2D instance found in slot 1, and returns how many values it
 * pushed back to Lua. The field getters and setters all guard the instance the same way, raising a
 * Lua error before the object is touched when slot 1 does not map to a Camera2D. The only state
 * kept here is the cached classType.
 */
using System;
using LuaInterface;

/// <summary>
/// Static glue only: it holds no per-instance data, and every callback works on whichever Camera2D
/// the calling script passes in slot 1.
/// </summary>
public class Camera2DWrap
{
	/// <summary>
	/// Must run against a live Lua state before any script indexes Camera2D. The string in each
	/// entry is the name scripts use, so renaming a string changes the script API, while the
	/// delegate names only matter on the C# side.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// "New" is routed to a callback that always raises an error, and "__eq" is installed as
		// the Lua equality metamethod rather than as an ordinary method.
		LuaMethod[] functions = new LuaMethod[] 
		{
			new LuaMethod("MoveTo", MoveTo),
			new LuaMethod("TweenPosTo", TweenPosTo),
			new LuaMethod("TweenPosBy", TweenPosBy),
			new LuaMethod("TweenPosToInBound", TweenPosToInBound),
			new LuaMethod("TweenPosToInBoundAtSpeed", TweenPosToInBoundAtSpeed),
			new LuaMethod("TweenSizeTo", TweenSizeTo),
			new LuaMethod("TweenSizeBack", TweenSizeBack),
			new LuaMethod("TweenAllBack", TweenAllBack),
			new LuaMethod("TweenStop", TweenStop),
			new LuaMethod("Shake", Shake),
			new LuaMethod("Blur", Blur),
			new LuaMethod("RecoverDefalutSize", RecoverDefalutSize),
			new LuaMethod("New", _CreateCamera2D),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};

		// Each entry pairs a getter and a setter callback. "camera" passes null for its setter, so
		// no setter callback is registered for it.
		LuaField[] fields = new LuaField[] 
		{
			new LuaField("charControl", get_charControl, set_charControl),
			new LuaField("subCamera", get_subCamera, set_subCamera),
			new LuaField("blur", get_blur, set_blur),
			new LuaField("enableTouchEffect", get_enableTouchEffect, set_enableTouchEffect),
			new LuaField("moveDecay", get_moveDecay, set_moveDecay),
			new LuaField("zoomInLimit", get_zoomInLimit, set_zoomInLimit),
			new LuaField("zoomOutLimit", get_zoomOutLimit, set_zoomOutLimit),
			new LuaField("zoomSpeed", get_zoomSpeed, set_zoomSpeed),
			new LuaField("zoomRestrict", get_zoomRestrict, set_zoomRestrict),
			new LuaField("zoomOffsetSpeed", get_zoomOffsetSpeed, set_zoomOffsetSpeed),
			new LuaField("mapSize", get_mapSize, set_mapSize),
			new LuaField("mapExpand", get_mapExpand, set_mapExpand),
			new LuaField("defaultSize", get_defaultSize, set_defaultSize),
			new LuaField("defaultPos", get_defaultPos, set_defaultPos),
			new LuaField("camera", get_camera, null),
			new LuaField("position", get_position, set_position),
		};
		// typeof(UnityEngine.MonoBehaviour) is passed as the base type of the registered library
		// alongside the Camera2D type itself.
		LuaScriptMgr.RegisterLib(L, "Camera2D", typeof(Camera2D), functions, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCamera2D(IntPtr L)
	{
		// luaL_error raises a Lua error rather than returning normally, so calling Camera2D.New
		// from a script always fails with this message.
		LuaDLL.luaL_error(L, "Camera2D class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached System.Type for Camera2D and reports one return value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_charControl(IntPtr L)
	{
		// Slot 1 is the value being indexed. GetLuaObject maps it back to its C# object, and the
		// direct cast would throw if that object were some other non-null type.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		// obj is null when slot 1 has no Camera2D behind it. A table in slot 1 is reported as an
		// unknown member, and anything else is reported as indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name charControl");
			else
				LuaDLL.luaL_error(L, "attempt to index charControl on a nil value");
		}

		// Reached only with a non-null obj, because luaL_error raises a Lua error instead of
		// falling through to this line.
		LuaScriptMgr.Push(L, obj.charControl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_subCamera(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name subCamera");
			else
				LuaDLL.luaL_error(L, "attempt to index subCamera on a nil value");
		}

		// Pushes the Unity Camera reference held in subCamera, the same type that set_subCamera
		// accepts.
		LuaScriptMgr.Push(L, obj.subCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_blur(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name blur");
			else
				LuaDLL.luaL_error(L, "attempt to index blur on a nil value");
		}

		// Pushes the ScreenBlur component reference, the same type that set_blur accepts.
		LuaScriptMgr.Push(L, obj.blur);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableTouchEffect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name enableTouchEffect");
			else
				LuaDLL.luaL_error(L, "attempt to index enableTouchEffect on a nil value");
		}

		// Pushed as a Lua boolean, matching the GetBoolean read in the setter.
		LuaScriptMgr.Push(L, obj.enableTouchEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveDecay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name moveDecay");
			else
				LuaDLL.luaL_error(L, "attempt to index moveDecay on a nil value");
		}

		// Pushed as a Lua number. The setter stores it as a float, so a script reading it back may
		// see single-precision rounding.
		LuaScriptMgr.Push(L, obj.moveDecay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_zoomInLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name zoomInLimit");
			else
				LuaDLL.luaL_error(L, "attempt to index zoomInLimit on a nil value");
		}

		LuaScriptMgr.Push(L, obj.zoomInLimit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_zoomOutLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name zoomOutLimit");
			else
				LuaDLL.luaL_error(L, "attempt to index zoomOutLimit on a nil value");
		}

		// zoomOutLimit is pushed unchanged. Nothing in this wrapper checks it against zoomInLimit;
		// either value is pushed as stored.
		LuaScriptMgr.Push(L, obj.zoomOutLimit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_zoomSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name zoomSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index zoomSpeed on a nil value");
		}

		LuaScriptMgr.Push(L, obj.zoomSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_zoomRestrict(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name zoomRestrict");
			else
				LuaDLL.luaL_error(L, "attempt to index zoomRestrict on a nil value");
		}

		LuaScriptMgr.Push(L, obj.zoomRestrict);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_zoomOffsetSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name zoomOffsetSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index zoomOffsetSpeed on a nil value");
		}

		// Same guard-then-push pattern as every other getter, so a nil receiver fails before the
		// field is read.
		LuaScriptMgr.Push(L, obj.zoomOffsetSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mapSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name mapSize");
			else
				LuaDLL.luaL_error(L, "attempt to index mapSize on a nil value");
		}

		// mapSize is pushed as a Vector2 value, the type its setter reads with GetVector2.
		LuaScriptMgr.Push(L, obj.mapSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mapExpand(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name mapExpand");
			else
				LuaDLL.luaL_error(L, "attempt to index mapExpand on a nil value");
		}

		// mapExpand is pushed as a Vector4, the type its setter reads with GetVector4.
		LuaScriptMgr.Push(L, obj.mapExpand);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_defaultSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name defaultSize");
			else
				LuaDLL.luaL_error(L, "attempt to index defaultSize on a nil value");
		}

		LuaScriptMgr.Push(L, obj.defaultSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_defaultPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name defaultPos");
			else
				LuaDLL.luaL_error(L, "attempt to index defaultPos on a nil value");
		}

		// defaultPos is a Vector2 here, although position and the MoveTo and Tween methods use
		// Vector3.
		LuaScriptMgr.Push(L, obj.defaultPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_camera(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name camera");
			else
				LuaDLL.luaL_error(L, "attempt to index camera on a nil value");
		}

		// This getter is the only access path for camera from Lua, since its field entry has no
		// setter.
		LuaScriptMgr.Push(L, obj.camera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name position");
			else
				LuaDLL.luaL_error(L, "attempt to index position on a nil value");
		}

		// position is pushed as a Vector3, the type set_position reads from slot 3.
		LuaScriptMgr.Push(L, obj.position);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_charControl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name charControl");
			else
				LuaDLL.luaL_error(L, "attempt to index charControl on a nil value");
		}

		// Field assignment places the receiver in slot 1, the member name in slot 2 and the new
		// value in slot 3. Only slots 1 and 3 are read, and the value is fetched as a Unity object
		// of type Character.
		obj.charControl = (Character)LuaScriptMgr.GetUnityObject(L, 3, typeof(Character));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_subCamera(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name subCamera");
			else
				LuaDLL.luaL_error(L, "attempt to index subCamera on a nil value");
		}

		// The new value is fetched from slot 3 as a UnityEngine.Camera and assigned directly, with
		// no further check.
		obj.subCamera = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_blur(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name blur");
			else
				LuaDLL.luaL_error(L, "attempt to index blur on a nil value");
		}

		// Takes the replacement ScreenBlur from slot 3 and assigns it directly.
		obj.blur = (ScreenBlur)LuaScriptMgr.GetUnityObject(L, 3, typeof(ScreenBlur));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableTouchEffect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name enableTouchEffect");
			else
				LuaDLL.luaL_error(L, "attempt to index enableTouchEffect on a nil value");
		}

		// GetBoolean reads slot 3 as a Lua boolean before the flag is assigned.
		obj.enableTouchEffect = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moveDecay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name moveDecay");
			else
				LuaDLL.luaL_error(L, "attempt to index moveDecay on a nil value");
		}

		// GetNumber yields a double, and the cast narrows it to float. For example, 0.1 from Lua
		// is stored as about 0.100000001.
		obj.moveDecay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_zoomInLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name zoomInLimit");
			else
				LuaDLL.luaL_error(L, "attempt to index zoomInLimit on a nil value");
		}

		// No range check is applied here: whatever number the script passes becomes the limit
		// as-is.
		obj.zoomInLimit = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_zoomOutLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name zoomOutLimit");
			else
				LuaDLL.luaL_error(L, "attempt to index zoomOutLimit on a nil value");
		}

		obj.zoomOutLimit = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_zoomSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name zoomSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index zoomSpeed on a nil value");
		}

		// Stored as a float after the same double-to-float narrowing used by the other numeric
		// setters.
		obj.zoomSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_zoomRestrict(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name zoomRestrict");
			else
				LuaDLL.luaL_error(L, "attempt to index zoomRestrict on a nil value");
		}

		// zoomRestrict is written as a plain number with no clamping against the zoom limits.
		obj.zoomRestrict = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_zoomOffsetSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name zoomOffsetSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index zoomOffsetSpeed on a nil value");
		}

		obj.zoomOffsetSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mapSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name mapSize");
			else
				LuaDLL.luaL_error(L, "attempt to index mapSize on a nil value");
		}

		// Reads slot 3 as a Vector2 and assigns it directly.
		obj.mapSize = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mapExpand(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name mapExpand");
			else
				LuaDLL.luaL_error(L, "attempt to index mapExpand on a nil value");
		}

		// The value is read from slot 3 as a four-component Vector4.
		obj.mapExpand = LuaScriptMgr.GetVector4(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_defaultSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name defaultSize");
			else
				LuaDLL.luaL_error(L, "attempt to index defaultSize on a nil value");
		}

		// Assigning defaultSize only updates the stored value. The wrapper makes no call that
		// applies it, unlike RecoverDefalutSize.
		obj.defaultSize = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_defaultPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name defaultPos");
			else
				LuaDLL.luaL_error(L, "attempt to index defaultPos on a nil value");
		}

		// Reads slot 3 as a Vector2 and assigns it as the new defaultPos.
		obj.defaultPos = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_position(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Camera2D obj = (Camera2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name position");
			else
				LuaDLL.luaL_error(L, "attempt to index position on a nil value");
		}

		// Writing position replaces the whole Vector3 at once. The wrapper offers no way to set a
		// single axis.
		obj.position = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveTo(IntPtr L)
	{
		// The count includes the receiver, so a script call cam:MoveTo(pos) supplies 2 values: the
		// Camera2D in slot 1 and the target Vector3 in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Method calls fetch the receiver with GetUnityObjectSelf, passing the class name, instead
		// of the manual null check the field callbacks use.
		Camera2D obj = (Camera2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera2D");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.MoveTo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TweenPosTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Camera2D obj = (Camera2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera2D");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// The second script argument, the number after the Vector3, is narrowed to float before
		// being passed to TweenPosTo.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.TweenPosTo(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TweenPosBy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Camera2D obj = (Camera2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera2D");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// The arguments are the same as TweenPosTo: a Vector3 followed by a number narrowed to
		// float, forwarded in that order.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.TweenPosBy(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TweenPosToInBound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Camera2D obj = (Camera2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera2D");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// Takes a Vector3 in slot 2 and a number in slot 3, forwarded in that order to
		// TweenPosToInBound.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.TweenPosToInBound(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TweenPosToInBoundAtSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Camera2D obj = (Camera2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera2D");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		// The only wrapped Camera2D method whose result goes back to Lua. The float it returns is
		// pushed, so the callback reports one return value.
		float o = obj.TweenPosToInBoundAtSpeed(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TweenSizeTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Camera2D obj = (Camera2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera2D");
		// Both numeric arguments are read from slots 2 and 3 and narrowed to float, then passed to
		// TweenSizeTo in order.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.TweenSizeTo(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TweenSizeBack(IntPtr L)
	{
		// Needs exactly the receiver, so any extra script argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Camera2D obj = (Camera2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera2D");
		obj.TweenSizeBack();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TweenAllBack(IntPtr L)
	{
		// Takes the receiver only; the count check rejects extra arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Camera2D obj = (Camera2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera2D");
		obj.TweenAllBack();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TweenStop(IntPtr L)
	{
		// Same receiver-only shape as TweenSizeBack and TweenAllBack: one slot, no return value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Camera2D obj = (Camera2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera2D");
		obj.TweenStop();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Shake(IntPtr L)
	{
		// Four slots means the receiver plus three numbers. They are read from slots 2, 3 and 4
		// and passed to Shake in that same order.
		LuaScriptMgr.CheckArgsCount(L, 4);
		Camera2D obj = (Camera2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera2D");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.Shake(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Blur(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Camera2D obj = (Camera2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera2D");
		// Slot 2 is read as a boolean and passed straight to Camera2D.Blur.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.Blur(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecoverDefalutSize(IntPtr L)
	{
		// The Lua name keeps the same spelling as the C# method, so scripts must call
		// RecoverDefalutSize exactly as written.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Camera2D obj = (Camera2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera2D");
		obj.RecoverDefalutSize();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null instead of
		// throwing.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses Unity's overloaded == for UnityEngine.Object, which treats a destroyed object
		// as equal to null. So two destroyed components compare true, and so does a destroyed
		// component against a non-Unity value.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Set by the static initializer before any method of the class runs, so GetClassType never
	/// pushes an unset value.
	/// </summary>
	static Type classType = typeof(Camera2D);
}
