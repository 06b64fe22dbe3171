/*
 * Exposes ByteBuffer to Lua as a table of C# callbacks. Register hands the name-to-function list
 * to LuaScriptMgr.RegisterLib. Each callback takes its receiver and arguments off the Lua stack,
 * calls the matching ByteBuffer method and pushes any result back. To send, a script creates an
 * empty buffer, calls the Write functions and takes ToBytes. To read, it creates a buffer from the
 * received bytes and calls the Read functions in the order the values were written.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for ByteBuffer, so scripts can build the packets they send and read the ones they
/// get. ByteBuffer.New() gives an empty buffer to write, ByteBuffer.New(bytes) one to read.
/// </summary>
public class ByteBufferWrap
{
	/// <summary>
	/// The names here are the ones scripts call, so renaming an entry breaks every script that uses
	/// the old name.
	/// </summary>
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateByteBuffer),
		new LuaMethod("Close", Close),
		new LuaMethod("WriteByte", WriteByte),
		new LuaMethod("WriteShort", WriteShort),
		new LuaMethod("WriteInt", WriteInt),
		new LuaMethod("WriteLong", WriteLong),
		new LuaMethod("WriteFloat", WriteFloat),
		new LuaMethod("WriteDouble", WriteDouble),
		new LuaMethod("WriteString", WriteString),
		new LuaMethod("ReadByte", ReadByte),
		new LuaMethod("ReadShort", ReadShort),
		new LuaMethod("ReadInt", ReadInt),
		new LuaMethod("ReadLong", ReadLong),
		new LuaMethod("ReadFloat", ReadFloat),
		new LuaMethod("ReadDouble", ReadDouble),
		new LuaMethod("ReadString", ReadString),
		new LuaMethod("ToBytes", ToBytes),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "ByteBuffer", typeof(ByteBuffer), regs, new LuaField[0], typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateByteBuffer(IntPtr L)
	{
		// The argument count picks the constructor: none makes a write buffer, one is read as a
		// byte array and makes a read buffer, and any other count raises a Lua error.
		int count = LuaDLL.lua_gettop(L);
		if (count == 0)
		{
			LuaScriptMgr.PushObject(L, new ByteBuffer());
			return 1;
		}
		if (count == 1)
		{
			LuaScriptMgr.PushObject(L, new ByteBuffer(LuaScriptMgr.GetArrayNumber<byte>(L, 1)));
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: ByteBuffer.New");
		return 0;
	}

	/// <summary>
	/// The count includes the receiver: buf:WriteInt(5) puts the buffer at stack index 1 and 5 at
	/// index 2, so the Write callbacks ask for 2 arguments and the Read callbacks for 1.
	/// </summary>
	static ByteBuffer Self(IntPtr L, int count)
	{
		LuaScriptMgr.CheckArgsCount(L, count);
		return (ByteBuffer)LuaScriptMgr.GetNetObjectSelf(L, 1, "ByteBuffer");
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Close(IntPtr L) { Self(L, 1).Close(); return 0; }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteByte(IntPtr L) { Self(L, 2).WriteByte((byte)LuaScriptMgr.GetNumber(L, 2)); return 0; }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteShort(IntPtr L) { Self(L, 2).WriteShort((short)LuaScriptMgr.GetNumber(L, 2)); return 0; }

	/// <summary>
	/// Lua numbers arrive as double and the cast truncates toward zero, so buf:WriteInt(3.9) writes
	/// 3 and -3.9 writes -3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteInt(IntPtr L) { Self(L, 2).WriteInt((int)LuaScriptMgr.GetNumber(L, 2)); return 0; }

	/// <summary>
	/// A double holds integers exactly only up to 2^53, so a larger value passed to WriteLong may
	/// not be written exactly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteLong(IntPtr L) { Self(L, 2).WriteLong((long)LuaScriptMgr.GetNumber(L, 2)); return 0; }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteFloat(IntPtr L) { Self(L, 2).WriteFloat((float)LuaScriptMgr.GetNumber(L, 2)); return 0; }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteDouble(IntPtr L) { Self(L, 2).WriteDouble(LuaScriptMgr.GetNumber(L, 2)); return 0; }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteString(IntPtr L) { Self(L, 2).WriteString(LuaScriptMgr.GetLuaString(L, 2)); return 0; }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadByte(IntPtr L) { LuaScriptMgr.Push(L, Self(L, 1).ReadByte()); return 1; }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadShort(IntPtr L) { LuaScriptMgr.Push(L, Self(L, 1).ReadShort()); return 1; }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadInt(IntPtr L) { LuaScriptMgr.Push(L, Self(L, 1).ReadInt()); return 1; }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadLong(IntPtr L) { LuaScriptMgr.Push(L, Self(L, 1).ReadLong()); return 1; }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadFloat(IntPtr L) { LuaScriptMgr.Push(L, Self(L, 1).ReadFloat()); return 1; }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadDouble(IntPtr L) { LuaScriptMgr.Push(L, Self(L, 1).ReadDouble()); return 1; }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadString(IntPtr L) { LuaScriptMgr.Push(L, Self(L, 1).ReadString()); return 1; }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToBytes(IntPtr L) { LuaScriptMgr.PushArray(L, Self(L, 1).ToBytes()); return 1; }
}
