using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Reveals its Text's characters one by one: after delay, charsPerSecond x speedRatio a second.
/// The characters not yet revealed are clear in the mesh. At the end it fires myEvent and onFinish.
/// </summary>
public class TypeWriter : BaseMeshEffect
{
	public bool playOnStart = true;
	public int charsPerSecond = 10;
	public float delay;
	public float speedRatio = 1;
	public UnityEvent myEvent = new UnityEvent();
	public LuaDelegate onFinish;

	bool playing;
	float elapsed;
	int revealed = int.MaxValue;

	protected override void Start()
	{
		if (playOnStart)
		{
			Play();
		}
	}

	public void Play()
	{
		playing = true;
		elapsed = 0;
		revealed = 0;
		graphic.SetVerticesDirty();
	}

	void Update()
	{
		if (!playing)
		{
			return;
		}
		elapsed += Time.deltaTime;
		revealed = Mathf.Max(0, Mathf.FloorToInt((elapsed - delay) * charsPerSecond * speedRatio + 1e-4f));
		Text text = graphic as Text;
		if (text == null || revealed >= text.text.Length)
		{
			OnFinish();
			return;
		}
		graphic.SetVerticesDirty();
	}

	/// <summary>Hides the quads of the characters past the revealed count.</summary>
	public override void ModifyMesh(VertexHelper vh)
	{
		UIVertex v = new UIVertex();
		for (int i = 0; i < vh.currentVertCount; i++)
		{
			if (i / 4 < revealed)
			{
				continue;
			}
			vh.PopulateUIVertex(ref v, i);
			v.color.a = 0;
			vh.SetUIVertex(v, i);
		}
	}

	/// <summary>Shows every character and fires myEvent and onFinish.</summary>
	public void OnFinish()
	{
		playing = false;
		revealed = int.MaxValue;
		if (graphic != null)
		{
			graphic.SetVerticesDirty();
		}
		myEvent.Invoke();
		if (onFinish != null)
		{
			onFinish.Execute();
		}
	}
}
