/// <summary>
/// The game's UI slider.
/// </summary>
public class UISlider : UnityEngine.UI.Slider
{
}
