// Engine stand-in: MonoBehaviour with coroutines and Invoke, and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			// The coroutine is added and run up to its first yield whatever the state of its
			// object, unlike Unity, which refuses to start a coroutine on an inactive GameObject
			// and logs an error instead.
			Coroutine c = new Coroutine(this, routine);
			Engine.Coroutines.Add(c);
			c.Step();
			return c;
		}

		public void StopCoroutine(Coroutine c)
		{
			if (c != null)
			{
				c.done = true;
			}
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in Engine.Coroutines)
			{
				if (ReferenceEquals(c.owner, this))
				{
					c.done = true;
				}
			}
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Timers.Add(new Engine.Timer { owner = this, name = methodName, due = Engine.now + time });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.Timers.Add(new Engine.Timer { owner = this, name = methodName, due = Engine.now + time, repeat = repeatRate });
		}

		public void CancelInvoke()
		{
			Engine.Timers.RemoveAll(delegate(Engine.Timer t) { return ReferenceEquals(t.owner, this); });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.Timers.RemoveAll(delegate(Engine.Timer t) { return ReferenceEquals(t.owner, this) && t.name == methodName; });
		}

		internal override void Activated(bool active)
		{
			base.Activated(active);
			if (!active)
			{
				StopAllCoroutines();
			}
		}

		protected override void OnDestroyObject()
		{
			base.OnDestroyObject();
			StopAllCoroutines();
			CancelInvoke();
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	/// <summary>Something a coroutine can wait on until it is done (WWW).</summary>
	public interface IAsyncWait
	{
		bool isDone { get; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		object waitingOn;
		double resumeAt;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}

		internal bool Ready(bool endOfFrame)
		{
			if (waitingOn is WaitForEndOfFrame)
			{
				return endOfFrame;
			}
			if (endOfFrame)
			{
				return false;
			}
			if (waitingOn is WaitForSeconds)
			{
				return Engine.now + 1e-6 >= resumeAt;
			}
			if (waitingOn is Coroutine)
			{
				return ((Coroutine)waitingOn).done;
			}
			if (waitingOn is IAsyncWait)
			{
				return ((IAsyncWait)waitingOn).isDone;
			}
			return true;
		}

		internal void Step()
		{
			while (!done)
			{
				IEnumerator top = stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					done = true;
					return;
				}
				if (!moved)
				{
					stack.Pop();
					done = stack.Count == 0;
					continue;
				}
				waitingOn = top.Current;
				if (waitingOn is IEnumerator)
				{
					stack.Push((IEnumerator)waitingOn);
					continue;
				}
				if (waitingOn is WaitForSeconds)
				{
					resumeAt = Engine.now + ((WaitForSeconds)waitingOn).seconds;
				}
				return;
			}
		}
	}

	public class TextAsset : Object
	{
		/// <summary>
		/// Text and bytes are public fields that any code can set, and both start empty, unlike
		/// Unity, whose TextAsset exposes them only as read-only properties.
		/// </summary>
		public string text = "";
		public byte[] bytes = new byte[0];
	}
}
