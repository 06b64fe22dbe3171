// Engine stand-in: the Java side of an Android build is not here. AndroidJavaClass and
// AndroidJavaObject record each call (class, method, arguments) and do nothing else; the native
// side answers through GameObject.SendMessage on the SDK's callback object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaCall
	{
		public string className;
		public string method;
		public object[] args;
	}

	public class AndroidJavaObject : IDisposable
	{
		/// <summary>Every Java-side call made, in order.</summary>
		public static readonly List<AndroidJavaCall> calls = new List<AndroidJavaCall>();
		public readonly string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		void Record(string method, object[] args)
		{
			calls.Add(new AndroidJavaCall { className = className, method = method, args = args });
		}

		public void Call(string method, params object[] args)
		{
			Record(method, args);
		}

		public void CallStatic(string method, params object[] args)
		{
			Record(method, args);
		}

		public T CallStatic<T>(string method, params object[] args)
		{
			Record(method, args);
			return default(T);
		}

		/// <summary>A static field that is a Java object gives an object named after the field.</summary>
		public T GetStatic<T>(string field)
		{
			if (typeof(T) == typeof(AndroidJavaObject))
			{
				return (T)(object)new AndroidJavaObject(className + "." + field);
			}
			return default(T);
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
