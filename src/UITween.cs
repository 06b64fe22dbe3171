using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// The shared part of the UI tweens: over duration seconds after delay, with an ease and loops,
/// it moves a value from 0 to 1 (1 to 0 when played backwards) and hands it to Apply. When it
/// ends, onFinish is called with the controlID and the tween.
/// </summary>
public class UITween : MonoBehaviour
{
	public delegate void OnFinish(int controlID, UITween tween);

	public OnFinish onFinish;
	public int controlID;
	public UIMod uiMod;
	public Ease ease = Ease.Linear;
	public float duration = 1;
	/// <summary>How many times it plays; -1 for ever.</summary>
	public int loop = 1;
	public LoopType loopType;
	public float delay;
	public bool playOnEnable;

	float elapsed;
	bool forward = true;
	int played;

	public bool isPlaying { get; private set; }

	void OnEnable()
	{
		if (playOnEnable)
		{
			Play(true);
		}
	}

	/// <summary>Back to the start: the value 0.</summary>
	public virtual void ToInit()
	{
		isPlaying = false;
		Apply(0);
	}

	/// <summary>Plays from the start, forwards or backwards.</summary>
	public virtual void Play(bool b)
	{
		forward = b;
		elapsed = -delay;
		played = 0;
		isPlaying = true;
		Apply(forward ? 0 : 1);
	}

	public bool IsPlaying()
	{
		return isPlaying;
	}

	void Update()
	{
		if (!isPlaying)
		{
			return;
		}
		elapsed += Time.deltaTime;
		if (elapsed < 0)
		{
			return;
		}
		float t = duration <= 0 ? 1 : Mathf.Clamp01(elapsed / duration);
		bool back = loopType == LoopType.Yoyo && played % 2 == 1;
		float eased = Evaluate(ease, back ? 1 - t : t);
		Apply(forward ? eased + Offset() : 1 - eased);
		if (t < 1)
		{
			return;
		}
		played++;
		if (loop < 0 || played < loop)
		{
			elapsed -= duration;
			return;
		}
		isPlaying = false;
		if (onFinish != null)
		{
			onFinish(controlID, this);
		}
	}

	float Offset()
	{
		return loopType == LoopType.Incremental ? played : 0;
	}

	/// <summary>Sets what the tween moves to the value: 0 at the start, 1 at the end.</summary>
	protected virtual void Apply(float value)
	{
	}

	/// <summary>The eased value at t from 0 to 1.</summary>
	public static float Evaluate(Ease ease, float t)
	{
		const float back = 1.70158f;
		switch (ease)
		{
			case Ease.Linear: case Ease.Flash: case Ease.InFlash: case Ease.OutFlash: case Ease.InOutFlash: return t;
			case Ease.InSine: return 1 - Mathf.Cos(t * Mathf.PI / 2);
			case Ease.OutSine: return Mathf.Sin(t * Mathf.PI / 2);
			case Ease.InOutSine: return -(Mathf.Cos(Mathf.PI * t) - 1) / 2;
			case Ease.InQuad: case Ease.InCubic: case Ease.InQuart: case Ease.InQuint:
				return Mathf.Pow(t, Power(ease));
			case Ease.Unset: case Ease.OutQuad: case Ease.OutCubic: case Ease.OutQuart: case Ease.OutQuint:
				return 1 - Mathf.Pow(1 - t, Power(ease));
			case Ease.InOutQuad: case Ease.InOutCubic: case Ease.InOutQuart: case Ease.InOutQuint:
				return t < 0.5f ? Mathf.Pow(2, Power(ease) - 1) * Mathf.Pow(t, Power(ease)) : 1 - Mathf.Pow(-2 * t + 2, Power(ease)) / 2;
			case Ease.InExpo: return t == 0 ? 0 : Mathf.Pow(2, 10 * t - 10);
			case Ease.OutExpo: return t == 1 ? 1 : 1 - Mathf.Pow(2, -10 * t);
			case Ease.InOutExpo: return t == 0 || t == 1 ? t : t < 0.5f ? Mathf.Pow(2, 20 * t - 10) / 2 : (2 - Mathf.Pow(2, -20 * t + 10)) / 2;
			case Ease.InCirc: return 1 - Mathf.Sqrt(1 - t * t);
			case Ease.OutCirc: return Mathf.Sqrt(1 - (t - 1) * (t - 1));
			case Ease.InOutCirc: return t < 0.5f ? (1 - Mathf.Sqrt(1 - 4 * t * t)) / 2 : (Mathf.Sqrt(1 - Mathf.Pow(-2 * t + 2, 2)) + 1) / 2;
			case Ease.InBack: return (back + 1) * t * t * t - back * t * t;
			case Ease.OutBack: return 1 + (back + 1) * Mathf.Pow(t - 1, 3) + back * Mathf.Pow(t - 1, 2);
			case Ease.InOutBack: return t < 0.5f ? Evaluate(Ease.InBack, 2 * t) / 2 : 0.5f + Evaluate(Ease.OutBack, 2 * t - 1) / 2;
			case Ease.InElastic: return t == 0 || t == 1 ? t : -Mathf.Pow(2, 10 * t - 10) * Mathf.Sin((t * 10 - 10.75f) * 2 * Mathf.PI / 3);
			case Ease.OutElastic: return t == 0 || t == 1 ? t : Mathf.Pow(2, -10 * t) * Mathf.Sin((t * 10 - 0.75f) * 2 * Mathf.PI / 3) + 1;
			case Ease.InOutElastic: return t < 0.5f ? Evaluate(Ease.InElastic, 2 * t) / 2 : 0.5f + Evaluate(Ease.OutElastic, 2 * t - 1) / 2;
			case Ease.InBounce: return 1 - Evaluate(Ease.OutBounce, 1 - t);
			case Ease.OutBounce:
				if (t < 1 / 2.75f) return 7.5625f * t * t;
				if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
				if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
				t -= 2.625f / 2.75f;
				return 7.5625f * t * t + 0.984375f;
			case Ease.InOutBounce: return t < 0.5f ? (1 - Evaluate(Ease.OutBounce, 1 - 2 * t)) / 2 : (1 + Evaluate(Ease.OutBounce, 2 * t - 1)) / 2;
			default: return t;
		}
	}

	static float Power(Ease ease)
	{
		string name = ease.ToString();
		return name.EndsWith("Quint") ? 5 : name.EndsWith("Quart") ? 4 : name.EndsWith("Cubic") ? 3 : 2;
	}
}
