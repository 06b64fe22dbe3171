// Engine stand-in: the frame loop that the engine runs (Engine.Frame runs one frame with a given
// delta time), Time, Application, Debug, and calls of lifecycle methods by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> Scene = new List<GameObject>();
		internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
		internal static readonly List<Timer> Timers = new List<Timer>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static double now;
		static readonly HashSet<Behaviour> started = new HashSet<Behaviour>();

		internal class Timer
		{
			public MonoBehaviour owner;
			public string name;
			public double due;
			public float repeat;
			public Action action;
		}

		/// <summary>Runs one frame: Start for new behaviours, Update, due Invokes and timers,
		/// coroutines, LateUpdate, then coroutines waiting for the end of the frame.</summary>
		public static void Frame(float deltaTime)
		{
			now += deltaTime;
			Time.deltaTime = deltaTime;
			List<Behaviour> live = LiveBehaviours();
			foreach (Behaviour b in live)
			{
				if (!started.Contains(b) && b.isActiveAndEnabled)
				{
					started.Add(b);
					Call(b, "Start");
				}
			}
			foreach (Behaviour b in live)
			{
				if (b.isActiveAndEnabled)
				{
					Call(b, "Update");
				}
			}
			foreach (Timer t in Timers.ToArray())
			{
				if (t.due <= now + 1e-6 && Timers.Contains(t))
				{
					if (t.repeat > 0)
					{
						t.due += t.repeat;
					}
					else
					{
						Timers.Remove(t);
					}
					if (t.action != null)
					{
						t.action();
					}
					else if (t.owner != null && t.owner.isActiveAndEnabled)
					{
						Call(t.owner, t.name);
					}
				}
			}
			StepCoroutines(false);
			foreach (Behaviour b in live)
			{
				if (b.isActiveAndEnabled)
				{
					Call(b, "LateUpdate");
				}
			}
			StepCoroutines(true);
		}

		/// <summary>Runs frames of the given delta time until the given time has passed.</summary>
		public static void Run(float seconds, float deltaTime)
		{
			for (double end = now + seconds - 1e-6; now < end;)
			{
				Frame(deltaTime);
			}
		}

		/// <summary>Destroys every object and starts time again from 0.</summary>
		public static void Reset()
		{
			foreach (GameObject go in Scene.ToArray())
			{
				if (go.transform.parent == null)
				{
					Object.Destroy(go);
				}
			}
			Scene.Clear();
			Coroutines.Clear();
			Timers.Clear();
			started.Clear();
			now = 0;
			Time.deltaTime = 0;
		}

		static List<Behaviour> LiveBehaviours()
		{
			List<Behaviour> all = new List<Behaviour>();
			foreach (GameObject go in Scene.ToArray())
			{
				foreach (Component c in go.components)
				{
					if (c is Behaviour)
					{
						all.Add((Behaviour)c);
					}
				}
			}
			return all;
		}

		static void StepCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in Coroutines.ToArray())
			{
				if (c.done)
				{
					Coroutines.Remove(c);
				}
				else if (c.Ready(endOfFrame))
				{
					c.Step();
				}
			}
		}

		internal static void After(float seconds, Action action)
		{
			Timers.Add(new Timer { due = now + seconds, action = action });
		}

		internal static void ChangeActivation(GameObject go, Action change)
		{
			Dictionary<GameObject, bool> before = new Dictionary<GameObject, bool>();
			go.Record(before);
			change();
			go.Activation(before);
		}

		static MethodInfo Find(Type t, string name, int argc)
		{
			string key = t.FullName + ":" + name + ":" + argc;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
			{
				return found;
			}
			for (Type x = t; x != null && found == null; x = x.BaseType)
			{
				foreach (MethodInfo m in x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length == argc)
					{
						found = m;
						break;
					}
				}
			}
			return methods[key] = found;
		}

		/// <summary>Calls a method by name, whatever its access, as the engine calls Awake, Update
		/// or a SendMessage; an exception is logged and the frame goes on. False if none.</summary>
		public static bool Call(object target, string name, params object[] args)
		{
			MethodInfo m = Find(target.GetType(), name, args.Length);
			if (m == null)
			{
				return false;
			}
			try
			{
				object result = m.Invoke(target, args);
				if (result is System.Collections.IEnumerator && target is MonoBehaviour)
				{
					((MonoBehaviour)target).StartCoroutine((System.Collections.IEnumerator)result);
				}
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			return true;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Time moves only when Engine.Frame adds each frame's delta, with no time scale as in
		/// Unity.
		/// </summary>
		public static float time { get { return (float)Engine.now; } }
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// This returns the simulated clock, the same as time, unlike Unity, where it is wall-clock
		/// time that runs on between frames.
		/// </summary>
		public static float realtimeSinceStartup { get { return time; } }
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16
	}

	public static partial class Application
	{
		/// <summary>
		/// These are fixed values here; in Unity the platform follows the running build and the
		/// paths point at real folders, where these are empty.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxEditor;
		public static string dataPath = "";
		public static string persistentDataPath = "";
		public static string streamingAssetsPath = "";

		public static bool isMobilePlatform
		{
			get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			// Messages go to standard output here, and errors and exceptions to standard error,
			// rather than to Unity's console and log.
			Console.Out.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.Out.WriteLine("Warning: " + message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + message);
		}

		public static void LogException(Exception e)
		{
			Console.Error.WriteLine("Exception: " + e);
		}
	}
}
