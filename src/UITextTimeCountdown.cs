using UnityEngine;

/// <summary>
/// Counts down Duration seconds, ticking every Interval: the text shows formatText with {0} the
/// seconds left and {1} them as hh:mm:ss, the bar and slider fill in the Direct direction, and at
/// the end the text is overText and uiMod is told ("over").
/// </summary>
public class UITextTimeCountdown : UIText
{
	public enum DirectType
	{
		LeftToRight, RightToLeft
	}

	public UIMod uiMod;
	public int controlID;
	public UIProgress uiProgress;
	public UISlider uiSlider;
	public string formatText = "{1}";
	public string overText = "";
	public bool playOnEable;
	/// <summary>LeftToRight fills as time passes; RightToLeft empties.</summary>
	public DirectType Direct;
	public int Interval = 1;
	public int Duration;
	public int PassTime;

	bool running;
	float tick;

	public int LeftTime
	{
		get { return Mathf.Max(Duration - PassTime, 0); }
	}

	protected override void OnEnable()
	{
		if (playOnEable)
		{
			Start();
		}
	}

	public new void Start()
	{
		running = true;
		tick = 0;
		Refresh();
	}

	public void Stop()
	{
		running = false;
	}

	public void ReStart()
	{
		PassTime = 0;
		Start();
	}

	public void Update()
	{
		if (!running)
		{
			return;
		}
		tick += Time.deltaTime;
		while (running && tick >= Interval - 1e-4f)
		{
			tick -= Interval;
			PassTime += Interval;
			Refresh();
		}
	}

	/// <summary>Sets the whole time and the time already passed, then shows them.</summary>
	public void SetTime(int duration, int passTime)
	{
		Duration = duration;
		PassTime = passTime;
		Refresh();
	}

	void Refresh()
	{
		float passed = Duration <= 0 ? 1 : Mathf.Clamp01((float)PassTime / Duration);
		float fill = Direct == DirectType.LeftToRight ? passed : 1 - passed;
		if (uiProgress != null)
		{
			uiProgress.value = fill;
		}
		if (uiSlider != null)
		{
			uiSlider.value = uiSlider.minValue + fill * (uiSlider.maxValue - uiSlider.minValue);
		}
		if (LeftTime > 0)
		{
			text = string.Format(formatText, LeftTime, Utils.GetTimeFormat(LeftTime));
			return;
		}
		text = overText;
		if (running)
		{
			running = false;
			if (uiMod != null)
			{
				uiMod.OnControl(controlID, "over", null);
			}
		}
	}
}
