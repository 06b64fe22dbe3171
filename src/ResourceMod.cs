using UnityEngine;

/// <summary>
/// The resources bar: one text per resource, showing its amount.
/// </summary>
public class ResourceMod : UIMod
{
	public UIText[] resText = new UIText[0];

	/// <summary>Shows or hides the resource's text.</summary>
	public void Show(int index, bool visible)
	{
		resText[index].gameObject.SetActive(visible);
	}

	/// <summary>Shows the amount (shortened to K and M when abbreviate is set), in red when warn.</summary>
	public void Set(int index, int amount, bool warn, bool abbreviate)
	{
		UIText text = resText[index];
		text.text = abbreviate ? Short(amount) : amount.ToString();
		text.color = warn ? new Color(1, 0, 0) : Color.white;
	}

	static string Short(int amount)
	{
		if (amount >= 1000000)
		{
			return (amount / 1000000f).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + "M";
		}
		if (amount >= 1000)
		{
			return (amount / 1000f).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + "K";
		}
		return amount.ToString();
	}
}
