using UnityEngine;

/// <summary>
/// Tweens its RectTransform's sizeDelta from `from` to `to`.
/// </summary>
public class UITweenSizeDelta : UITween
{
	public Vector2 from;
	public Vector2 to;

	protected override void Apply(float value)
	{
		RectTransform rect = transform as RectTransform;
		if (rect != null)
		{
			rect.sizeDelta = Vector2.LerpUnclamped(from, to, value);
		}
	}
}
