// Engine stand-in: UI controls and events (Slider, InputField, UnityEvent) and the mesh that a
// Graphic builds (VertexHelper): they hold their values; nothing is drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) { listeners.Add(call); }

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray())
			{
				call();
			}
		}
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call) { listeners.Add(call); }

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> call in listeners.ToArray())
			{
				call(arg0);
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
	}

	public class Slider : Selectable
	{
		public float minValue;
		public float maxValue = 1;
		float current;

		public virtual float value
		{
			get { return current; }
			// Setting the value only clamps it to minValue..maxValue. Unlike Unity's Slider, there
			// is no onValueChanged event and no wholeNumbers rounding.
			set { current = Mathf.Clamp(value, minValue, maxValue); }
		}
	}

	public class InputField : Selectable
	{
		public delegate char OnValidateInput(string text, int charIndex, char addedChar);

		public class OnChangeEvent : UnityEngine.Events.UnityEvent<string> { }
		public class SubmitEvent : UnityEngine.Events.UnityEvent<string> { }

		string current = "";
		public OnChangeEvent onValueChanged = new OnChangeEvent();
		public SubmitEvent onEndEdit = new SubmitEvent();
		public OnValidateInput onValidateInput;

		public string text
		{
			get { return current; }
			set
			{
				current = value ?? "";
				onValueChanged.Invoke(current);
			}
		}

		/// <summary>Takes the keyboard away; there is none here.</summary>
		public void DeactivateInputField()
		{
		}
	}

	public struct UIVertex
	{
		public Vector3 position;
		public Color color;
	}

	public class VertexHelper
	{
		readonly List<UIVertex> vertices = new List<UIVertex>();

		public int currentVertCount
		{
			get { return vertices.Count; }
		}

		public void AddVert(UIVertex v) { vertices.Add(v); }
		public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = vertices[i]; }
		public void SetUIVertex(UIVertex vertex, int i) { vertices[i] = vertex; }
		public void Clear() { vertices.Clear(); }
	}

	public interface IMeshModifier
	{
		void ModifyMesh(VertexHelper vh);
	}

	public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
	{
		public Graphic graphic
		{
			get { return GetComponent<Graphic>(); }
		}

		public abstract void ModifyMesh(VertexHelper vh);
	}
}
