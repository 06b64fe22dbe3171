// Engine stand-in: Transform and RectTransform. Positions compose through the parents' position
// and scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		internal List<Transform> Children()
		{
			return new List<Transform>(children);
		}

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform p)
		{
			SetParent(p, true);
		}

		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (ReferenceEquals(p, parentTransform))
			{
				return;
			}
			Vector3 world = position;
			Engine.ChangeActivation(gameObject, delegate { AttachTo(p); });
			if (worldPositionStays)
			{
				position = world;
			}
		}

		internal void AttachTo(Transform p)
		{
			if (parentTransform != null)
			{
				parentTransform.children.Remove(this);
			}
			parentTransform = p;
			if (p != null)
			{
				p.children.Add(this);
			}
		}

		internal void MoveTo(Transform other)
		{
			other.localPosition = localPosition;
			other.localScale = localScale;
			other.children = children;
			foreach (Transform c in children)
			{
				c.parentTransform = other;
			}
			Transform p = parentTransform;
			if (p != null)
			{
				p.children[p.children.IndexOf(this)] = other;
			}
			other.parentTransform = p;
			children = new List<Transform>();
			parentTransform = null;
		}

		internal override Component CloneTo(GameObject go)
		{
			Transform t = (Transform)base.CloneTo(go);
			t.parentTransform = null;
			t.children = new List<Transform>();
			return t;
		}

		public Vector3 lossyScale
		{
			get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		public Vector3 position
		{
			// Only the parents' positions and scales compose here, with no rotation. Unity also
			// turns the local position by the parents' rotations. The setter below inverts the
			// same formula.
			get { return parentTransform == null ? localPosition : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition); }
			set
			{
				if (parentTransform == null)
				{
					localPosition = value;
					return;
				}
				Vector3 s = parentTransform.lossyScale;
				Vector3 d = value - parentTransform.position;
				localPosition = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int i)
		{
			return children[i];
		}

		public Transform root
		{
			get { return parentTransform == null ? this : parentTransform.root; }
		}

		/// <summary>Finds a child by name, or a descendant by a path such as "a/b".</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				Transform found = null;
				foreach (Transform c in t.children)
				{
					if (c.name == part)
					{
						found = c;
						break;
					}
				}
				if (found == null)
				{
					return null;
				}
				t = found;
			}
			return t;
		}

		public Transform FindChild(string path)
		{
			return Find(path);
		}

		public IEnumerator GetEnumerator()
		{
			return Children().GetEnumerator();
		}

		protected override void OnDestroyObject()
		{
			Destroy(gameObject);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta = new Vector2(100, 100);
	}
}
