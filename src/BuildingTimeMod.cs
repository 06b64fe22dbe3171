using UnityEngine;

/// <summary>
/// A building's time left: its text, and its progress measured against the time left when it
/// was first set (or set higher).
/// </summary>
public class BuildingTimeMod : MonoBehaviour
{
	public UIProgress timeProgress;
	public UIText timeLeftText;

	int total;

	public void SetTime(int days, int hours, int minutes)
	{
		int left = (days * 24 + hours) * 60 + minutes;
		total = Mathf.Max(total, left);
		if (timeLeftText != null)
		{
			timeLeftText.text = days > 0 ? days + "d " + hours + "h" : hours > 0 ? hours + "h " + minutes + "m" : minutes + "m";
		}
		if (timeProgress != null)
		{
			timeProgress.value = total == 0 ? 1 : 1 - (float)left / total;
		}
	}
}
