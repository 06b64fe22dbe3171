// Engine stand-in: the UI components (UnityEngine.UI, EventSystems) holding their values; nothing
// is drawn. A Text's size is worked out from its characters and font size.
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour
	{
		protected virtual void Awake() { }
		protected virtual void OnEnable() { }
		protected virtual void Start() { }
		protected virtual void OnDisable() { }
		protected virtual void OnDestroy() { }
	}

	public class EventSystem : UIBehaviour
	{
		public static EventSystem current
		{
			get { return FindObjectOfType<EventSystem>(); }
		}

		/// <summary>There is no pointer, so it is over nothing.</summary>
		public bool IsPointerOverGameObject()
		{
			return false;
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : UIBehaviour
	{
		public Color color = Color.white;

		/// <summary>The mesh as last built: the graphic's vertices after each mesh effect.</summary>
		public VertexHelper mesh = new VertexHelper();

		/// <summary>Builds the mesh again at once (the engine waits for the frame's end).</summary>
		public virtual void SetVerticesDirty()
		{
			mesh.Clear();
			OnPopulateMesh(mesh);
			foreach (IMeshModifier effect in GetComponents<IMeshModifier>())
			{
				effect.ModifyMesh(mesh);
			}
		}

		protected virtual void OnPopulateMesh(VertexHelper vh) { }
	}

	public class MaskableGraphic : Graphic
	{
	}

	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
		public int fontSize = 14;

		/// <summary>A quad (four vertices) for each character.</summary>
		protected override void OnPopulateMesh(VertexHelper vh)
		{
			foreach (char c in text ?? "")
			{
				for (int i = 0; i < 4; i++)
				{
					vh.AddVert(new UIVertex { color = color });
				}
			}
		}

		/// <summary>Half the font size for a narrow character, the whole size for a wide one.</summary>
		public float preferredWidth
		{
			get
			{
				float w = 0;
				foreach (char c in text ?? "")
				{
					w += c < 0x2E80 ? fontSize * 0.5f : fontSize;
				}
				return w;
			}
		}

		public float preferredHeight
		{
			get { return (text ?? "").Split('\n').Length * fontSize; }
		}
	}

	public static class LayoutUtility
	{
		/// <summary>A Text's preferred size, else the RectTransform's own size.</summary>
		public static float GetPreferredSize(RectTransform rect, int axis)
		{
			Text text = rect.GetComponent<Text>();
			if (text != null)
			{
				return axis == 0 ? text.preferredWidth : text.preferredHeight;
			}
			return axis == 0 ? rect.sizeDelta.x : rect.sizeDelta.y;
		}
	}
}

namespace UnityEngine
{
	public static class RectTransformUtility
	{
		/// <summary>The screen point relative to the rectangle's position (no camera projection).</summary>
		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = screenPoint - (Vector2)rect.position;
			return true;
		}
	}
}
