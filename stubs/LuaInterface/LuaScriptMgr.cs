// Stand-in for the uLua framework's LuaScriptMgr, handed on to KeraLua (Lua 5.4). It owns the Lua
// state, registers the wraps' bindings (Helpers.lua builds their metatables), and moves values
// between C# and Lua, a C# object as a userdata. Objects pushed to Lua are kept for the life of
// the state, so the same object always gives the same userdata.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
	public class LuaScriptMgr : IDisposable
	{
		const long Magic = 0x4C75614F626A6563;

		public static LuaScriptMgr Instance;

		public IntPtr lua;
		internal Lua state;
		internal int tracebackRef;
		string luaRoot;
		int errRef, helpersRef, cacheRef;
		readonly List<object> objects = new List<object>();
		readonly Dictionary<object, int> objectIds = new Dictionary<object, int>(new SameObject());
		readonly Dictionary<Type, int> bindings = new Dictionary<Type, int>();
		readonly Dictionary<Type, int> reflection = new Dictionary<Type, int>();
		readonly Dictionary<Type, int> resolved = new Dictionary<Type, int>();
		readonly Dictionary<Type, int> classTables = new Dictionary<Type, int>();
		readonly Dictionary<MemberKey, int> reflectedMethods = new Dictionary<MemberKey, int>();
		static readonly List<KeraLua.LuaFunction> keepAlive = new List<KeraLua.LuaFunction>();

		/// <summary>Value types and strings are the same object when equal, the rest by reference.</summary>
		class SameObject : IEqualityComparer<object>
		{
			public new bool Equals(object a, object b)
			{
				return a.GetType().IsValueType ? a.Equals(b) : ReferenceEquals(a, b);
			}

			public int GetHashCode(object o)
			{
				return o.GetType().IsValueType ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
			}
		}

		struct MemberKey
		{
			public Type type;
			public string name;
		}

		public LuaScriptMgr(string luaRoot)
		{
			this.luaRoot = luaRoot;
			state = new Lua();
			state.OpenLibs();
			lua = state.Handle;
			Instance = this;
			state.NewTable();
			errRef = state.Ref(LuaRegistry.Index);
			state.NewTable();
			cacheRef = state.Ref(LuaRegistry.Index);
			state.GetGlobal("debug");
			state.GetField(-1, "traceback");
			tracebackRef = state.Ref(LuaRegistry.Index);
			state.Pop(1);
			using (Stream s = typeof(LuaScriptMgr).Assembly.GetManifestResourceStream("LuaInterface.Helpers.lua"))
			using (StreamReader reader = new StreamReader(s))
			{
				state.LoadString(reader.ReadToEnd(), "LuaInterface");
			}
			state.RawGetInteger(LuaRegistry.Index, errRef);
			state.Call(1, 1);
			helpersRef = state.Ref(LuaRegistry.Index);
			state.GetGlobal("package");
			PushString(lua, Path.Combine(luaRoot, "?.lua"));
			state.SetField(-2, "path");
			state.Pop(1);
		}

		public void Dispose()
		{
			if (Instance == this)
			{
				Instance = null;
			}
			state.Close();
			state = null;
		}

		/// <summary>Runs a script under the Lua root; a Lua error is logged, never lost.</summary>
		public object[] DoFile(string fileName)
		{
			string path = Path.IsPathRooted(fileName) ? fileName : Path.Combine(luaRoot, fileName);
			if (state.LoadFile(path) != LuaStatus.OK)
			{
				UnityEngine.Debug.LogError(state.ToString(-1, false));
				state.Pop(1);
				return null;
			}
			return CallChunk();
		}

		/// <summary>Runs a chunk of Lua code; a Lua error is logged, never lost.</summary>
		public object[] DoString(string code)
		{
			if (state.LoadString(code, "chunk") != LuaStatus.OK)
			{
				UnityEngine.Debug.LogError(state.ToString(-1, false));
				state.Pop(1);
				return null;
			}
			return CallChunk();
		}

		object[] CallChunk()
		{
			LuaFunction chunk = new LuaFunction(this, state.Ref(LuaRegistry.Index));
			object[] results = chunk.Call();
			state.Unref(LuaRegistry.Index, chunk.reference);
			return results;
		}

		/// <summary>Finds a global function by a dotted name such as "R2.OnLoginSuccess".</summary>
		public LuaFunction GetLuaFunction(string name)
		{
			state.PushGlobalTable();
			foreach (string part in name.Split('.'))
			{
				if (state.Type(-1) != LuaType.Table)
				{
					state.Pop(1);
					return null;
				}
				PushString(lua, part);
				state.RawGet(-2);
				state.Remove(-2);
			}
			if (state.Type(-1) != LuaType.Function)
			{
				state.Pop(1);
				return null;
			}
			return new LuaFunction(this, state.Ref(LuaRegistry.Index));
		}

		/// <summary>Calls a global function by a dotted name; a missing one is logged.</summary>
		public object[] CallLuaFunction(string name, params object[] args)
		{
			LuaFunction func = GetLuaFunction(name);
			if (func == null)
			{
				UnityEngine.Debug.LogError("Lua function " + name + " not found");
				return null;
			}
			object[] results = func.Call(args);
			state.Unref(LuaRegistry.Index, func.reference);
			return results;
		}

		static LuaScriptMgr Mgr
		{
			get { return Instance; }
		}

		// ---------- registration ----------

		/// <summary>Pushes a C# function to Lua inside a closure that turns its exceptions into Lua errors.</summary>
		internal void PushFunction(IntPtr L, LuaCSFunction func)
		{
			Lua l = Lua.FromIntPtr(L);
			KeraLua.LuaFunction native = delegate(IntPtr s)
			{
				try
				{
					return func(s);
				}
				catch (Exception e)
				{
					if (e is TargetInvocationException && e.InnerException != null)
					{
						e = e.InnerException;
					}
					Lua ls = Lua.FromIntPtr(s);
					ls.CheckStack(2);
					ls.RawGetInteger(LuaRegistry.Index, errRef);
					PushString(s, e is LuaException ? e.Message : e.GetType().Name + ": " + e.Message);
					return 2;
				}
			};
			lock (keepAlive)
			{
				keepAlive.Add(native);
			}
			PushHelper(l, "wrap");
			l.PushCFunction(native);
			l.Call(1, 1);
		}

		void PushHelper(Lua l, string name)
		{
			l.RawGetInteger(LuaRegistry.Index, helpersRef);
			PushString(l.Handle, name);
			l.RawGet(-2);
			l.Remove(-2);
		}

		/// <summary>Gets or makes the table at a dotted global name, leaving it on the stack.</summary>
		void PushNamedTable(Lua l, string name)
		{
			l.PushGlobalTable();
			foreach (string part in name.Split('.'))
			{
				PushString(l.Handle, part);
				if (l.RawGet(-2) != LuaType.Table)
				{
					l.Pop(1);
					l.NewTable();
					PushString(l.Handle, part);
					l.PushCopy(-2);
					l.RawSet(-4);
				}
				l.Remove(-2);
			}
		}

		void PushFunctionTable(Lua l, IntPtr L, IEnumerable<KeyValuePair<string, LuaCSFunction>> funcs)
		{
			l.NewTable();
			foreach (KeyValuePair<string, LuaCSFunction> f in funcs)
			{
				if (f.Value == null)
				{
					continue;
				}
				PushString(L, f.Key);
				PushFunction(L, f.Value);
				l.RawSet(-3);
			}
		}

		static IEnumerable<KeyValuePair<string, LuaCSFunction>> Pairs(LuaMethod[] methods)
		{
			foreach (LuaMethod m in methods)
			{
				yield return new KeyValuePair<string, LuaCSFunction>(m.name, m.func);
			}
		}

		static IEnumerable<KeyValuePair<string, LuaCSFunction>> Pairs(LuaField[] fields, bool setters)
		{
			foreach (LuaField f in fields)
			{
				yield return new KeyValuePair<string, LuaCSFunction>(f.name, setters ? f.setter : f.getter);
			}
		}

		public static void RegisterLib(IntPtr L, string name, Type t, LuaMethod[] methods, LuaField[] fields, Type baseType)
		{
			Mgr.Register(L, name, t, methods, fields, baseType);
		}

		/// <summary>A table of static functions with no binding (SDKHelper).</summary>
		public static void RegisterLib(IntPtr L, string name, LuaMethod[] methods)
		{
			LuaScriptMgr mgr = Mgr;
			Lua l = Lua.FromIntPtr(L);
			mgr.PushNamedTable(l, name);
			foreach (LuaMethod m in methods)
			{
				PushString(L, m.name);
				mgr.PushFunction(L, m.func);
				l.RawSet(-3);
			}
			l.Pop(1);
		}

		/// <summary>An enum's table: its members are read as values, the rest are functions.</summary>
		public static void RegisterLib(IntPtr L, string name, Type enumType, LuaMethod[] methods)
		{
			List<LuaMethod> funcs = new List<LuaMethod>();
			List<LuaField> values = new List<LuaField>();
			foreach (LuaMethod m in methods)
			{
				if (Enum.IsDefined(enumType, m.name))
				{
					values.Add(new LuaField(m.name, m.func, null));
				}
				else
				{
					funcs.Add(m);
				}
			}
			Mgr.Register(L, name, enumType, funcs.ToArray(), values.ToArray(), null);
		}

		void Register(IntPtr L, string name, Type t, LuaMethod[] methods, LuaField[] fields, Type baseType)
		{
			Lua l = Lua.FromIntPtr(L);
			int top = l.GetTop();
			PushHelper(l, "class");
			PushNamedTable(l, name);
			l.PushCopy(-1);
			classTables[t] = l.Ref(LuaRegistry.Index);
			PushFunctionTable(l, L, Pairs(methods));
			PushFunctionTable(l, L, Pairs(fields, false));
			PushFunctionTable(l, L, Pairs(fields, true));
			int baseClass;
			if (baseType != null && baseType != typeof(object))
			{
				l.RawGetInteger(LuaRegistry.Index, MetatableOf(baseType));
			}
			else
			{
				l.PushNil();
			}
			if (baseType != null && classTables.TryGetValue(baseType, out baseClass))
			{
				l.RawGetInteger(LuaRegistry.Index, baseClass);
			}
			else
			{
				l.PushNil();
			}
			PushFunction(L, ToStringFunction);
			l.Call(7, 1);
			bindings[t] = l.Ref(LuaRegistry.Index);
			resolved.Clear();
			l.SetTop(top);
		}

		/// <summary>The registry reference of the metatable for objects of type t: the binding of
		/// t or of its nearest base type that has one, else a reflection binding of t.</summary>
		int MetatableOf(Type t)
		{
			int r;
			if (resolved.TryGetValue(t, out r))
			{
				return r;
			}
			for (Type x = t; x != null; x = x.BaseType)
			{
				if (bindings.TryGetValue(x, out r))
				{
					return resolved[t] = r;
				}
			}
			if (!reflection.TryGetValue(t, out r))
			{
				r = reflection[t] = ReflectionBinding(t);
			}
			return resolved[t] = r;
		}

		static int ToStringFunction(IntPtr L)
		{
			object o = GetLuaObject(L, 1);
			PushString(L, o == null ? "null" : o.ToString());
			return 1;
		}

		// ---------- reflection binding, for types with no wrap ----------

		int ReflectionBinding(Type t)
		{
			Lua l = state;
			l.NewTable();
			PushString(lua, "__index");
			PushFunction(lua, delegate(IntPtr L) { return ReflectionIndex(L, t); });
			l.RawSet(-3);
			PushString(lua, "__newindex");
			PushFunction(lua, delegate(IntPtr L) { return ReflectionNewIndex(L, t); });
			l.RawSet(-3);
			PushString(lua, "__eq");
			PushFunction(lua, ReflectionEq);
			l.RawSet(-3);
			PushString(lua, "__tostring");
			PushFunction(lua, ToStringFunction);
			l.RawSet(-3);
			return l.Ref(LuaRegistry.Index);
		}

		const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

		int ReflectionIndex(IntPtr L, Type t)
		{
			object o = GetLuaObject(L, 1);
			string key = Lua.FromIntPtr(L).Type(2) == LuaType.String ? GetLuaString(L, 2) : null;
			if (o == null || key == null)
			{
				LuaDLL.luaL_error(L, "attempt to index " + t.Name + " with " + key);
			}
			MemberKey mk = new MemberKey { type = t, name = key };
			int r;
			if (reflectedMethods.TryGetValue(mk, out r))
			{
				Lua.FromIntPtr(L).RawGetInteger(LuaRegistry.Index, r);
				return 1;
			}
			PropertyInfo p = t.GetProperty(key, Members);
			if (p != null && p.GetIndexParameters().Length == 0)
			{
				PushVarObject(L, p.GetValue(o));
				return 1;
			}
			FieldInfo f = t.GetField(key, Members);
			if (f != null)
			{
				PushVarObject(L, f.GetValue(o));
				return 1;
			}
			List<MethodInfo> overloads = new List<MethodInfo>();
			foreach (MethodInfo m in t.GetMethods(Members))
			{
				if (m.Name == key && !m.IsGenericMethodDefinition)
				{
					overloads.Add(m);
				}
			}
			if (overloads.Count == 0)
			{
				Lua.FromIntPtr(L).PushNil();
				return 1;
			}
			PushFunction(L, delegate(IntPtr s) { return CallOverload(s, t, key, overloads); });
			Lua.FromIntPtr(L).PushCopy(-1);
			reflectedMethods[mk] = Lua.FromIntPtr(L).Ref(LuaRegistry.Index);
			return 1;
		}

		int ReflectionNewIndex(IntPtr L, Type t)
		{
			object o = GetLuaObject(L, 1);
			string key = GetLuaString(L, 2);
			PropertyInfo p = t.GetProperty(key, Members);
			FieldInfo f = t.GetField(key, Members);
			Type want = p != null && p.CanWrite ? p.PropertyType : f != null ? f.FieldType : null;
			object v;
			if (o == null || want == null || !TryGet(L, 3, want, out v))
			{
				return LuaDLL.luaL_error(L, "field or property " + key + " does not exist or cannot be set on " + t.Name);
			}
			if (p != null)
			{
				p.SetValue(o, v);
			}
			else
			{
				f.SetValue(o, v);
			}
			return 0;
		}

		static int ReflectionEq(IntPtr L)
		{
			object a = GetLuaObject(L, 1);
			object b = GetLuaObject(L, 2);
			bool same = a is UnityEngine.Object || b is UnityEngine.Object ? (a as UnityEngine.Object) == (b as UnityEngine.Object) : Equals(a, b);
			Lua.FromIntPtr(L).PushBoolean(same);
			return 1;
		}

		/// <summary>Calls the first overload whose parameters the Lua arguments fit, self first.</summary>
		static int CallOverload(IntPtr L, Type t, string name, List<MethodInfo> overloads)
		{
			Lua l = Lua.FromIntPtr(L);
			int count = l.GetTop();
			foreach (MethodInfo m in overloads)
			{
				ParameterInfo[] ps = m.GetParameters();
				int first = m.IsStatic ? 1 : 2;
				if (!m.IsStatic && !t.IsInstanceOfType(GetLuaObject(L, 1)))
				{
					continue;
				}
				if (m.IsStatic && count > 0 && l.Type(1) == LuaType.UserData && count - 1 == ps.Length)
				{
					first = 2;
				}
				if (count - first + 1 != ps.Length)
				{
					continue;
				}
				object[] args = new object[ps.Length];
				bool fits = true;
				for (int i = 0; i < ps.Length && fits; i++)
				{
					fits = TryGet(L, first + i, ps[i].ParameterType, out args[i]);
				}
				if (!fits)
				{
					continue;
				}
				object result = m.Invoke(m.IsStatic ? null : GetLuaObject(L, 1), args);
				if (m.ReturnType == typeof(void))
				{
					return 0;
				}
				PushVarObject(L, result);
				return 1;
			}
			return LuaDLL.luaL_error(L, "invalid arguments to method: " + t.Name + "." + name);
		}

		// ---------- reading values ----------

		static Lua LuaOf(IntPtr L)
		{
			return Lua.FromIntPtr(L);
		}

		public static string ToStringAt(IntPtr L, int idx)
		{
			byte[] bytes = LuaOf(L).ToBuffer(idx, false);
			return bytes == null ? null : Encoding.UTF8.GetString(bytes);
		}

		/// <summary>The C# object of a userdata that this manager made, else null.</summary>
		public static object GetLuaObject(IntPtr L, int idx)
		{
			Lua l = LuaOf(L);
			if (l.Type(idx) != LuaType.UserData)
			{
				return null;
			}
			IntPtr p = l.ToUserData(idx);
			if (Marshal.ReadInt64(p) != Magic)
			{
				return null;
			}
			return Mgr.objects[Marshal.ReadInt32(p, 8)];
		}

		/// <summary>Any Lua value as C#: nil, bool, double, string, LuaTable, LuaFunction or the object.</summary>
		public static object GetVarObject(IntPtr L, int idx)
		{
			Lua l = LuaOf(L);
			switch (l.Type(idx))
			{
				case LuaType.Boolean:
					return l.ToBoolean(idx);
				case LuaType.Number:
					return l.ToNumber(idx);
				case LuaType.String:
					return ToStringAt(L, idx);
				case LuaType.Table:
					l.PushCopy(idx);
					return new LuaTable(Mgr, l.Ref(LuaRegistry.Index));
				case LuaType.Function:
					l.PushCopy(idx);
					return new LuaFunction(Mgr, l.Ref(LuaRegistry.Index));
				case LuaType.UserData:
					return GetLuaObject(L, idx);
				default:
					return null;
			}
		}

		static bool IsNumeric(Type t)
		{
			switch (Type.GetTypeCode(t))
			{
				case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
				case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
				case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal: case TypeCode.Char:
					return !t.IsEnum;
				default:
					return false;
			}
		}

		/// <summary>Converts the Lua value at idx to type t, if it fits.</summary>
		public static bool TryGet(IntPtr L, int idx, Type t, out object value)
		{
			Lua l = LuaOf(L);
			value = null;
			switch (l.Type(idx))
			{
				case LuaType.None:
				case LuaType.Nil:
					return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
				case LuaType.Number:
					if (t.IsEnum)
					{
						value = Enum.ToObject(t, (long)l.ToNumber(idx));
						return true;
					}
					if (IsNumeric(t))
					{
						double d = l.ToNumber(idx);
						value = t == typeof(char) ? (char)(int)d : Convert.ChangeType(IsIntegral(t) ? Math.Truncate(d) : d, t);
						return true;
					}
					if (t == typeof(object))
					{
						value = l.ToNumber(idx);
						return true;
					}
					return t == typeof(string) && (value = ToStringAt(L, idx)) != null;
				case LuaType.String:
					if (t == typeof(string) || t == typeof(object))
					{
						value = ToStringAt(L, idx);
						return true;
					}
					return false;
				case LuaType.Boolean:
					value = l.ToBoolean(idx);
					return t == typeof(bool) || t == typeof(object);
				case LuaType.Table:
					if (t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Vector4))
					{
						Vector4 v = GetVector4(L, idx);
						value = t == typeof(Vector2) ? (object)(Vector2)v : t == typeof(Vector3) ? (object)(Vector3)v : v;
						return true;
					}
					if (t == typeof(Color))
					{
						value = GetColor(L, idx);
						return true;
					}
					if (t.IsArray)
					{
						value = GetArray(L, idx, t.GetElementType());
						return true;
					}
					if (t.IsAssignableFrom(typeof(LuaTable)))
					{
						value = GetVarObject(L, idx);
						return true;
					}
					return false;
				case LuaType.Function:
					if (t.IsAssignableFrom(typeof(LuaFunction)))
					{
						value = GetVarObject(L, idx);
						return true;
					}
					return false;
				case LuaType.UserData:
					value = GetLuaObject(L, idx);
					return value != null && t.IsInstanceOfType(value);
				default:
					return false;
			}
		}

		static bool IsIntegral(Type t)
		{
			return t != typeof(float) && t != typeof(double) && t != typeof(decimal);
		}

		static string TypeNameAt(IntPtr L, int idx)
		{
			object o = GetLuaObject(L, idx);
			return o != null ? o.GetType().Name : LuaOf(L).TypeName(idx);
		}

		static object GetOrError(IntPtr L, int idx, Type t)
		{
			object value;
			if (!TryGet(L, idx, t, out value))
			{
				LuaDLL.luaL_error(L, "bad argument #" + idx + ": " + t.Name + " expected, got " + TypeNameAt(L, idx));
			}
			return value;
		}

		public static object GetNetObject(IntPtr L, int idx, Type t)
		{
			return GetOrError(L, idx, t);
		}

		public static object GetUnityObject(IntPtr L, int idx, Type t)
		{
			object o = GetOrError(L, idx, t);
			UnityEngine.Object uo = o as UnityEngine.Object;
			return uo == null ? null : o;
		}

		static object GetSelf(IntPtr L, int idx, string typeName)
		{
			object o = GetLuaObject(L, idx);
			UnityEngine.Object uo = o as UnityEngine.Object;
			if (o == null || (o is UnityEngine.Object && uo == null))
			{
				LuaDLL.luaL_error(L, "expected " + typeName + ", got " + (o == null ? LuaOf(L).TypeName(idx) : "a destroyed object"));
			}
			for (Type x = o.GetType(); x != null; x = x.BaseType)
			{
				if (x.Name == typeName)
				{
					return o;
				}
			}
			return LuaDLL.luaL_error(L, "expected " + typeName + ", got " + o.GetType().Name);
		}

		public static object GetUnityObjectSelf(IntPtr L, int idx, string typeName)
		{
			return GetSelf(L, idx, typeName);
		}

		public static object GetNetObjectSelf(IntPtr L, int idx, string typeName)
		{
			return GetSelf(L, idx, typeName);
		}

		public static double GetNumber(IntPtr L, int idx)
		{
			double? d = LuaOf(L).ToNumberX(idx);
			if (d == null)
			{
				LuaDLL.luaL_error(L, "bad argument #" + idx + ": number expected, got " + TypeNameAt(L, idx));
			}
			return d.Value;
		}

		public static bool GetBoolean(IntPtr L, int idx)
		{
			if (LuaOf(L).Type(idx) != LuaType.Boolean)
			{
				LuaDLL.luaL_error(L, "bad argument #" + idx + ": boolean expected, got " + TypeNameAt(L, idx));
			}
			return LuaOf(L).ToBoolean(idx);
		}

		/// <summary>A string or number as text; nil gives null and an object its ToString.</summary>
		public static string GetLuaString(IntPtr L, int idx)
		{
			Lua l = LuaOf(L);
			switch (l.Type(idx))
			{
				case LuaType.String:
					return ToStringAt(L, idx);
				case LuaType.Number:
					l.PushCopy(idx);
					string s = ToStringAt(L, -1);
					l.Pop(1);
					return s;
				case LuaType.Nil:
				case LuaType.None:
					return null;
				case LuaType.UserData:
					object o = GetLuaObject(L, idx);
					if (o != null)
					{
						return o.ToString();
					}
					break;
			}
			LuaDLL.luaL_error(L, "bad argument #" + idx + ": string expected, got " + TypeNameAt(L, idx));
			return null;
		}

		public static string GetString(IntPtr L, int idx)
		{
			return GetLuaString(L, idx);
		}

		public static LuaFunction GetLuaFunction(IntPtr L, int idx)
		{
			return (LuaFunction)GetOrError(L, idx, typeof(LuaFunction));
		}

		static double Field(IntPtr L, int idx, string key)
		{
			Lua l = LuaOf(L);
			int t = l.AbsIndex(idx);
			PushString(L, key);
			l.RawGet(t);
			double d = l.ToNumber(-1);
			l.Pop(1);
			return d;
		}

		static Vector4 GetVector4Table(IntPtr L, int idx)
		{
			if (LuaOf(L).Type(idx) != LuaType.Table)
			{
				LuaDLL.luaL_error(L, "bad argument #" + idx + ": vector table expected, got " + TypeNameAt(L, idx));
			}
			return new Vector4((float)Field(L, idx, "x"), (float)Field(L, idx, "y"), (float)Field(L, idx, "z"), (float)Field(L, idx, "w"));
		}

		public static Vector2 GetVector2(IntPtr L, int idx)
		{
			return GetVector4Table(L, idx);
		}

		public static Vector3 GetVector3(IntPtr L, int idx)
		{
			return GetVector4Table(L, idx);
		}

		public static Vector4 GetVector4(IntPtr L, int idx)
		{
			return GetVector4Table(L, idx);
		}

		public static Color GetColor(IntPtr L, int idx)
		{
			return new Color((float)Field(L, idx, "r"), (float)Field(L, idx, "g"), (float)Field(L, idx, "b"), (float)Field(L, idx, "a"));
		}

		static Array GetArray(IntPtr L, int idx, Type element)
		{
			Lua l = LuaOf(L);
			if (l.Type(idx) == LuaType.Nil)
			{
				return null;
			}
			if (l.Type(idx) != LuaType.Table)
			{
				LuaDLL.luaL_error(L, "bad argument #" + idx + ": array table expected, got " + TypeNameAt(L, idx));
			}
			int t = l.AbsIndex(idx);
			int n = (int)l.RawLen(t);
			Array a = Array.CreateInstance(element, n);
			for (int i = 1; i <= n; i++)
			{
				l.RawGetInteger(t, i);
				a.SetValue(GetOrError(L, l.GetTop(), element), i - 1);
				l.Pop(1);
			}
			return a;
		}

		public static T[] GetArrayNumber<T>(IntPtr L, int idx)
		{
			return (T[])GetArray(L, idx, typeof(T));
		}

		public static T[] GetArrayObject<T>(IntPtr L, int idx)
		{
			return (T[])GetArray(L, idx, typeof(T));
		}

		public static string[] GetArrayString(IntPtr L, int idx)
		{
			return (string[])GetArray(L, idx, typeof(string));
		}

		public static object[] GetParamsObject(IntPtr L, int start, int count)
		{
			object[] args = new object[Math.Max(count, 0)];
			for (int i = 0; i < args.Length; i++)
			{
				args[i] = GetVarObject(L, start + i);
			}
			return args;
		}

		public static void CheckArgsCount(IntPtr L, int n)
		{
			int count = LuaOf(L).GetTop();
			if (count != n)
			{
				LuaDLL.luaL_error(L, "no overload for method takes " + count + " arguments, " + n + " expected");
			}
		}

		/// <summary>Whether the Lua values from begin on fit the types, without converting them.</summary>
		public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
		{
			for (int i = 0; i < types.Length; i++)
			{
				Type t = types[i];
				LuaType lt = LuaOf(L).Type(begin + i);
				bool fits;
				if (lt == LuaType.Number)
				{
					fits = IsNumeric(t);
				}
				else if (lt == LuaType.UserData)
				{
					fits = t.IsInstanceOfType(GetLuaObject(L, begin + i));
				}
				else if (lt == LuaType.Table)
				{
					fits = t == typeof(LuaTable) || t.IsArray || t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Vector4) || t == typeof(Color);
				}
				else
				{
					object ignored;
					fits = TryGet(L, begin + i, t, out ignored);
				}
				if (!fits)
				{
					return false;
				}
			}
			return true;
		}

		// ---------- pushing values ----------

		public static void PushString(IntPtr L, string s)
		{
			if (s == null)
			{
				LuaOf(L).PushNil();
			}
			else
			{
				LuaOf(L).PushBuffer(Encoding.UTF8.GetBytes(s));
			}
		}

		public static void Push(IntPtr L, string s) { PushString(L, s); }
		public static void Push(IntPtr L, bool b) { LuaOf(L).PushBoolean(b); }
		public static void Push(IntPtr L, int n) { LuaOf(L).PushInteger(n); }
		public static void Push(IntPtr L, long n) { LuaOf(L).PushInteger(n); }
		public static void Push(IntPtr L, float n) { PushNumber(LuaOf(L), n); }
		public static void Push(IntPtr L, double n) { PushNumber(LuaOf(L), n); }

		/// <summary>A number as the game's uLua scripts see it: a whole one that fits is a Lua integer.</summary>
		static void PushNumber(Lua l, double n)
		{
			// Differs from uLua, whose Lua has no integer subtype and keeps every number as a
			// double. Here a whole value such as 3.0 becomes a Lua 5.4 integer, so math.type
			// reports "integer" and integer arithmetic wraps on overflow.
			if (n == Math.Floor(n) && n >= long.MinValue && n < long.MaxValue)
			{
				l.PushInteger((long)n);
			}
			else
			{
				l.PushNumber(n);
			}
		}
		public static void Push(IntPtr L, Type t) { PushVarObject(L, t); }
		public static void Push(IntPtr L, Enum e) { PushVarObject(L, e); }
		public static void Push(IntPtr L, Delegate d) { PushVarObject(L, d); }
		public static void Push(IntPtr L, UnityEngine.Object o) { PushVarObject(L, o); }
		public static void Push(IntPtr L, object o) { PushVarObject(L, o); }
		public static void Push(IntPtr L, Vector2 v) { PushVector(L, v.x, v.y, null, null); }
		public static void Push(IntPtr L, Vector3 v) { PushVector(L, v.x, v.y, v.z, null); }
		public static void Push(IntPtr L, Vector4 v) { PushVector(L, v.x, v.y, v.z, v.w); }

		public static void Push(IntPtr L, Color c)
		{
			Lua l = LuaOf(L);
			l.CreateTable(0, 4);
			SetNumber(L, "r", c.r);
			SetNumber(L, "g", c.g);
			SetNumber(L, "b", c.b);
			SetNumber(L, "a", c.a);
		}

		static void SetNumber(IntPtr L, string key, double n)
		{
			PushString(L, key);
			PushNumber(LuaOf(L), n);
			LuaOf(L).RawSet(-3);
		}

		static void PushVector(IntPtr L, float x, float y, float? z, float? w)
		{
			LuaOf(L).CreateTable(0, 4);
			SetNumber(L, "x", x);
			SetNumber(L, "y", y);
			if (z != null)
			{
				SetNumber(L, "z", z.Value);
			}
			if (w != null)
			{
				SetNumber(L, "w", w.Value);
			}
		}

		public static void PushArray(IntPtr L, Array a)
		{
			Lua l = LuaOf(L);
			if (a == null)
			{
				l.PushNil();
				return;
			}
			l.CreateTable(a.Length, 0);
			for (int i = 0; i < a.Length; i++)
			{
				PushVarObject(L, a.GetValue(i));
				l.RawSetInteger(-2, i + 1);
			}
		}

		public static void PushObject(IntPtr L, object o)
		{
			PushVarObject(L, o);
		}

		/// <summary>Any C# value: primitives as such, vectors and colors as tables, arrays as
		/// tables, a null or destroyed object as nil, anything else as its userdata.</summary>
		public static void PushVarObject(IntPtr L, object o)
		{
			Lua l = LuaOf(L);
			UnityEngine.Object uo = o as UnityEngine.Object;
			if (o == null || (o is UnityEngine.Object && uo == null))
			{
				l.PushNil();
				return;
			}
			switch (o)
			{
				case string s: PushString(L, s); return;
				case bool b: l.PushBoolean(b); return;
				case float f: PushNumber(l, f); return;
				case double d: PushNumber(l, d); return;
				case decimal m: PushNumber(l, (double)m); return;
				case Vector2 v2: Push(L, v2); return;
				case Vector3 v3: Push(L, v3); return;
				case Vector4 v4: Push(L, v4); return;
				case Color c: Push(L, c); return;
				case LuaRef r: r.Push(L); return;
				case Array a: PushArray(L, a); return;
			}
			if (IsNumeric(o.GetType()))
			{
				l.PushInteger(Convert.ToInt64(o));
				return;
			}
			Mgr.PushUserData(l, o);
		}

		void PushUserData(Lua l, object o)
		{
			int id;
			if (!objectIds.TryGetValue(o, out id))
			{
				id = objects.Count;
				objects.Add(o);
				objectIds[o] = id;
			}
			l.RawGetInteger(LuaRegistry.Index, cacheRef);
			if (l.RawGetInteger(-1, id) == LuaType.Nil)
			{
				l.Pop(1);
				IntPtr p = l.NewUserData(12);
				Marshal.WriteInt64(p, Magic);
				Marshal.WriteInt32(p, 8, id);
				l.RawGetInteger(LuaRegistry.Index, MetatableOf(o.GetType()));
				l.SetMetaTable(-2);
				l.PushCopy(-1);
				l.RawSetInteger(-3, id);
			}
			l.Remove(-2);
		}
	}
}
