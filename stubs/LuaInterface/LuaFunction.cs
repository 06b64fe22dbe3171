// Stand-in for the uLua framework's references to Lua functions and tables, on KeraLua.
using System;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
	/// <summary>A Lua value kept in the registry.</summary>
	public class LuaRef
	{
		public readonly int reference;
		protected readonly LuaScriptMgr mgr;

		public LuaRef(LuaScriptMgr mgr, int reference)
		{
			this.mgr = mgr;
			this.reference = reference;
		}

		public void Push(IntPtr L)
		{
			Lua.FromIntPtr(L).RawGetInteger(LuaRegistry.Index, reference);
		}
	}

	public class LuaTable : LuaRef
	{
		public LuaTable(LuaScriptMgr mgr, int reference) : base(mgr, reference) { }
	}

	public class LuaFunction : LuaRef
	{
		public LuaFunction(LuaScriptMgr mgr, int reference) : base(mgr, reference) { }

		/// <summary>Pushes the error handler and the function; the caller pushes the arguments.</summary>
		public int BeginPCall()
		{
			Lua lua = mgr.state;
			if (lua == null)
			{
				throw new ObjectDisposedException("LuaScriptMgr", "the Lua state of this function is closed");
			}
			int oldTop = lua.GetTop();
			lua.RawGetInteger(LuaRegistry.Index, mgr.tracebackRef);
			Push(mgr.lua);
			return oldTop;
		}

		/// <summary>Calls the function; a Lua error is logged with its message and gives false.</summary>
		public bool PCall(int oldTop, int nArgs)
		{
			Lua lua = mgr.state;
			if (lua.PCall(nArgs, -1, oldTop + 1) != LuaStatus.OK)
			{
				UnityEngine.Debug.LogError(lua.ToString(-1, false));
				lua.SetTop(oldTop + 1);
				return false;
			}
			return true;
		}

		/// <summary>Restores the stack top, dropping the results.</summary>
		public void EndPCall(int oldTop)
		{
			mgr.state.SetTop(oldTop);
		}

		/// <summary>Calls the function with the arguments and returns its results.</summary>
		public object[] Call(params object[] args)
		{
			int oldTop = BeginPCall();
			foreach (object arg in args)
			{
				LuaScriptMgr.PushVarObject(mgr.lua, arg);
			}
			List<object> results = new List<object>();
			if (PCall(oldTop, args.Length))
			{
				for (int i = oldTop + 2; i <= mgr.state.GetTop(); i++)
				{
					results.Add(LuaScriptMgr.GetVarObject(mgr.lua, i));
				}
			}
			EndPCall(oldTop);
			return results.ToArray();
		}
	}
}
