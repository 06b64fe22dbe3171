using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The backdrop of a popup: Refresh takes the main camera's image, blurs it with the camera's
/// ScreenBlur (if it has one) and shows it in this object's RawImage.
/// </summary>
public class ImageScreenBlur : MonoBehaviour
{
	public void Refresh()
	{
		RawImage image = GetComponent<RawImage>();
		if (image == null)
		{
			image = gameObject.AddComponent<RawImage>();
		}
		RenderTexture screen = RenderTexture.GetTemporary(Screen.width, Screen.height);
		Camera cam = Camera.main;
		if (cam != null)
		{
			cam.targetTexture = screen;
			cam.Render();
			cam.targetTexture = null;
		}
		RenderTexture blurred = new RenderTexture(Screen.width / 4, Screen.height / 4, 0);
		ScreenBlur blur = cam == null ? null : cam.GetComponent<ScreenBlur>();
		if (blur != null)
		{
			blur.OnRenderImage(screen, blurred);
		}
		else
		{
			Graphics.Blit(screen, blurred);
		}
		RenderTexture.ReleaseTemporary(screen);
		image.texture = blurred;
	}
}
