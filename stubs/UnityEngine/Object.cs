// Engine stand-in: the scene graph (Object, GameObject, Component, Behaviour). Nothing is drawn;
// objects keep their state and the lifecycle methods are called by name, as the engine does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public int GetInstanceID()
		{
			// The runtime hash used here is not guaranteed to be unique, unlike Unity's instance
			// IDs.
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		static bool IsNull(Object o)
		{
			return (object)o == null || o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
			{
				return IsNull(a) && IsNull(b);
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public override bool Equals(object o)
		{
			return o is Object ? this == (Object)o : o == null && IsNull(this);
		}

		public override int GetHashCode()
		{
			return GetInstanceID();
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		protected virtual void OnDestroyObject()
		{
			destroyed = true;
		}

		/// <summary>
		/// Destruction happens at once here, so the object reads as null right after this call.
		/// Unity defers Destroy to the end of the current frame, and only DestroyImmediate acts at
		/// once.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (!IsNull(o))
			{
				o.OnDestroyObject();
			}
		}

		public static void Destroy(Object o, float t)
		{
			if (t <= 0)
			{
				Destroy(o);
			}
			else
			{
				Engine.After(t, delegate { Destroy(o); });
			}
		}

		public static void DestroyImmediate(Object o)
		{
			Destroy(o);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			T copy = Instantiate(original);
			GameObject go = copy as GameObject ?? (copy as Component).gameObject;
			go.transform.SetParent(parent, false);
			return copy;
		}

		/// <summary>Copies a GameObject with its children and components (references inside the
		/// copied tree point to the copies), or any other object field by field.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject;
			Component c = original as Component;
			if (go == null && c == null)
			{
				// This copy is shallow, so reference fields, arrays included, are shared with the
				// original. Unity copies an asset's serialized data instead.
				Object o = (Object)original.MemberwiseClone();
				o.name = original.name + "(Clone)";
				return o;
			}
			GameObject source = go ?? c.gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = source.CloneTree(null, map);
			copy.name = source.name + "(Clone)";
			foreach (Object o in map.Values)
			{
				if (o is Component)
				{
					RemapFields(o, map);
				}
			}
			copy.ActivateTree();
			return go != null ? (Object)copy : map[c];
		}

		static void RemapFields(Object o, Dictionary<Object, Object> map)
		{
			for (Type t = o.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Only fields that hold an Object directly are remapped. Objects inside arrays
					// or lists still point into the original tree, unlike Unity, which remaps
					// serialized references in collections too.
					Object v = f.GetValue(o) as Object;
					Object mapped;
					if ((object)v != null && map.TryGetValue(v, out mapped))
					{
						f.SetValue(o, mapped);
					}
				}
			}
		}

		/// <summary>
		/// Objects that are inactive or disabled are found here as well, unlike Unity, whose
		/// default search skips inactive objects.
		/// </summary>
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Engine.Scene)
			{
				T c = go.GetComponent<T>();
				if (c != null)
				{
					return c;
				}
			}
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner == null ? null : owner.transform; }
		}

		public override string name
		{
			get { return owner == null ? base.name : owner.name; }
			set { owner.name = value; }
		}

		public Component GetComponent(Type t) { return owner.GetComponent(t); }
		public Component GetComponent(string typeName) { return owner.GetComponent(typeName); }
		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
		public void SendMessage(string methodName, object value = null) { owner.SendMessage(methodName, value); }

		protected override void OnDestroyObject()
		{
			if (owner != null)
			{
				owner.RemoveComponent(this);
			}
			base.OnDestroyObject();
		}

		internal virtual void Activated(bool active)
		{
		}

		internal virtual Component CloneTo(GameObject go)
		{
			Component c = (Component)MemberwiseClone();
			c.owner = go;
			return c;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
				{
					return;
				}
				isEnabled = value;
				if (owner != null && owner.activeInHierarchy && awoken)
				{
					Engine.Call(this, value ? "OnEnable" : "OnDisable");
				}
			}
		}

		public bool isActiveAndEnabled
		{
			get { return isEnabled && owner != null && owner.activeInHierarchy; }
		}

		internal override void Activated(bool active)
		{
			if (active)
			{
				if (!awoken)
				{
					awoken = true;
					Engine.Call(this, "Awake");
				}
				if (isEnabled && !destroyed)
				{
					Engine.Call(this, "OnEnable");
				}
			}
			else if (isEnabled && awoken)
			{
				Engine.Call(this, "OnDisable");
			}
		}

		protected override void OnDestroyObject()
		{
			if (isActiveAndEnabled && awoken)
			{
				Engine.Call(this, "OnDisable");
			}
			if (awoken)
			{
				Engine.Call(this, "OnDestroy");
			}
			base.OnDestroyObject();
		}

		internal override Component CloneTo(GameObject go)
		{
			Behaviour b = (Behaviour)base.CloneTo(go);
			b.awoken = false;
			return b;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool selfActive = true;
		public int layer;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			Engine.Scene.Add(this);
			bool rect = Array.IndexOf(types, typeof(RectTransform)) >= 0;
			Transform t = rect ? new RectTransform() : new Transform();
			t.owner = this;
			components.Add(t);
			foreach (Type type in types)
			{
				if (type != typeof(RectTransform) && type != typeof(Transform))
				{
					AddComponent(type);
				}
			}
		}

		internal GameObject(bool inScene)
		{
			if (inScene)
			{
				Engine.Scene.Add(this);
			}
		}

		public Transform transform
		{
			get { return components.Count == 0 ? null : (Transform)components[0]; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return selfActive; }
		}

		public bool activeInHierarchy
		{
			get
			{
				Transform p = transform == null ? null : transform.parent;
				return selfActive && !destroyed && (p == null || p.gameObject.activeInHierarchy);
			}
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.Scene)
			{
				// Only the plain name is matched here. Unity also accepts a path with "/"
				// separators.
				if (go.name == name && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}

		public void SetActive(bool value)
		{
			if (selfActive == value)
			{
				return;
			}
			Engine.ChangeActivation(this, delegate { selfActive = value; });
		}

		/// <summary>Calls each component's activation hook on the objects of this tree whose
		/// activeInHierarchy the change turns.</summary>
		internal void Activation(Dictionary<GameObject, bool> before)
		{
			bool now = activeInHierarchy;
			if (before[this] != now)
			{
				foreach (Component c in components.ToArray())
				{
					c.Activated(now);
				}
			}
			foreach (Transform child in transform.Children())
			{
				child.gameObject.Activation(before);
			}
		}

		internal void Record(Dictionary<GameObject, bool> states)
		{
			states[this] = activeInHierarchy;
			foreach (Transform child in transform.Children())
			{
				child.gameObject.Record(states);
			}
		}

		internal void ActivateTree()
		{
			Dictionary<GameObject, bool> before = new Dictionary<GameObject, bool>();
			Record(before);
			foreach (GameObject go in new List<GameObject>(before.Keys))
			{
				before[go] = false;
			}
			Activation(before);
		}

		public Component AddComponent(Type t)
		{
			if (t == typeof(RectTransform) && !(transform is RectTransform))
			{
				RectTransform rt = new RectTransform();
				rt.owner = this;
				transform.MoveTo(rt);
				components[0] = rt;
				return rt;
			}
			Component c = (Component)Activator.CreateInstance(t, true);
			c.owner = this;
			c.name = name;
			components.Add(c);
			if (activeInHierarchy)
			{
				c.Activated(true);
			}
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal void RemoveComponent(Component c)
		{
			components.Remove(c);
		}

		public Component GetComponent(Type t)
		{
			foreach (Component c in components)
			{
				if (t.IsInstanceOfType(c))
				{
					return c;
				}
			}
			return null;
		}

		public Component GetComponent(string typeName)
		{
			foreach (Component c in components)
			{
				for (Type t = c.GetType(); t != null; t = t.BaseType)
				{
					if (t.Name == typeName || t.FullName == typeName)
					{
						return c;
					}
				}
			}
			return null;
		}

		public T GetComponent<T>()
		{
			Component c = GetComponent(typeof(T));
			return c == null ? default(T) : (T)(object)c;
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
			{
				if (c is T)
				{
					found.Add((T)(object)c);
				}
			}
			return found.ToArray();
		}

		/// <summary>Calls the method of that name, whatever its access, on every component.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			// Every component is called, even on an inactive object, while Unity sends no messages
			// to inactive objects.
			foreach (Component c in components.ToArray())
			{
				received |= value == null ? Engine.Call(c, methodName) : Engine.Call(c, methodName, value);
			}
			if (!received)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		protected override void OnDestroyObject()
		{
			if (destroyed)
			{
				return;
			}
			foreach (Transform child in transform.Children())
			{
				Destroy(child.gameObject);
			}
			foreach (Component c in components.ToArray())
			{
				if (!(c is Transform))
				{
					Destroy(c);
				}
			}
			transform.SetParent(null, false);
			transform.destroyed = true;
			Engine.Scene.Remove(this);
			base.OnDestroyObject();
		}

		internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(true);
			copy.name = name;
			copy.selfActive = selfActive;
			copy.layer = layer;
			map[this] = copy;
			foreach (Component c in components)
			{
				Component cc = c.CloneTo(copy);
				copy.components.Add(cc);
				map[c] = cc;
			}
			copy.transform.AttachTo(parent);
			foreach (Transform child in transform.Children())
			{
				child.gameObject.CloneTree(copy.transform, map);
			}
			return copy;
		}
	}
}
