// Stand-in for the uLua framework's low-level layer (LuaInterface), handed on to KeraLua (Lua 5.4).
// Only the members that the game's wraps call are here.
using System;
using KeraLua;

namespace LuaInterface
{
	public delegate int LuaCSFunction(IntPtr L);

	public enum LuaTypes
	{
		LUA_TNONE = -1, LUA_TNIL = 0, LUA_TBOOLEAN = 1, LUA_TLIGHTUSERDATA = 2, LUA_TNUMBER = 3,
		LUA_TSTRING = 4, LUA_TTABLE = 5, LUA_TFUNCTION = 6, LUA_TUSERDATA = 7, LUA_TTHREAD = 8
	}

	public class LuaMethod
	{
		public string name;
		public LuaCSFunction func;

		public LuaMethod(string name, LuaCSFunction func)
		{
			this.name = name;
			this.func = func;
		}
	}

	public class LuaField
	{
		public string name;
		public LuaCSFunction getter;
		public LuaCSFunction setter;

		public LuaField(string name, LuaCSFunction getter, LuaCSFunction setter)
		{
			this.name = name;
			this.getter = getter;
			this.setter = setter;
		}
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type t) { }
	}

	/// <summary>A Lua error raised from C#. The code that registered the function catches it and
	/// raises it on the Lua side, so no longjmp ever crosses a C# frame.</summary>
	public class LuaException : Exception
	{
		public LuaException(string msg) : base(msg) { }
	}

	public static class LuaDLL
	{
		public static int luaL_error(IntPtr L, string msg)
		{
			throw new LuaException(msg);
		}

		public static int lua_gettop(IntPtr L)
		{
			return Lua.FromIntPtr(L).GetTop();
		}

		public static double lua_tonumber(IntPtr L, int idx)
		{
			return Lua.FromIntPtr(L).ToNumber(idx);
		}

		public static bool lua_toboolean(IntPtr L, int idx)
		{
			return Lua.FromIntPtr(L).ToBoolean(idx);
		}

		public static LuaTypes lua_type(IntPtr L, int idx)
		{
			return (LuaTypes)(int)Lua.FromIntPtr(L).Type(idx);
		}
	}
}
