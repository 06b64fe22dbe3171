using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A bar filled from 0 to 1: its value is its bar image's fill amount.
/// </summary>
public class UIProgress : MonoBehaviour
{
	public Image bar;
	float current;

	public float value
	{
		get { return current; }
		set
		{
			current = Mathf.Clamp01(value);
			if (bar != null)
			{
				bar.fillAmount = current;
			}
		}
	}
}
