using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An input field that reports its changes ("change") and its end of edit ("end") to uiMod, drops
/// emoji when IsFilterEmoji, and closes itself after the edit when IsAutoClose.
/// </summary>
public class UIInputField : InputField
{
	public int controlID;
	public UIMod uiMod;
	public bool IsAutoClose;
	public bool IsFilterEmoji;

	protected override void Awake()
	{
		onValueChanged.AddListener(ValueChange);
		onEndEdit.AddListener(EndEdit);
		onValidateInput = ValidateInput;
	}

	public void ValueChange(string text)
	{
		if (uiMod != null)
		{
			uiMod.OnControl(controlID, "change", text);
		}
	}

	/// <summary>The character to add: '\0' (nothing) for an emoji when IsFilterEmoji.</summary>
	public char ValidateInput(string text, int charIndex, char addedChar)
	{
		return IsFilterEmoji && Utils.IsEmojiCharacter(addedChar) ? '\0' : addedChar;
	}

	public void EndEdit(string text)
	{
		if (uiMod != null)
		{
			uiMod.OnControl(controlID, "end", text);
		}
		if (IsAutoClose)
		{
			DeactivateInputField();
			gameObject.SetActive(false);
		}
	}
}
