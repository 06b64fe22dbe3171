using UnityEngine;

/// <summary>
/// The camera's blur effect: the image is shrunk to a quarter, blurred by four-tap passes of the
/// box-blur shader, each reaching further by BlurSize, and copied out.
/// </summary>
public class ScreenBlur : MonoBehaviour
{
	public Shader BlurBoxShader;
	public float BlurSize = 1;
	public int Iterations = 2;

	Material material;

	Material BlurMaterial
	{
		get
		{
			if (material == null)
			{
				material = new Material(BlurBoxShader);
			}
			return material;
		}
	}

	/// <summary>One pass: four taps offset by half a pixel plus iteration x BlurSize.</summary>
	public void FourTapCone(RenderTexture source, RenderTexture dest, int iteration)
	{
		float off = 0.5f + iteration * BlurSize;
		Graphics.BlitMultiTap(source, dest, BlurMaterial, new Vector2(-off, -off), new Vector2(-off, off), new Vector2(off, off), new Vector2(off, -off));
	}

	public void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		RenderTexture buffer = RenderTexture.GetTemporary(source.width / 4, source.height / 4);
		Graphics.Blit(source, buffer);
		for (int i = 0; i < Iterations; i++)
		{
			RenderTexture next = RenderTexture.GetTemporary(buffer.width, buffer.height);
			FourTapCone(buffer, next, i);
			RenderTexture.ReleaseTemporary(buffer);
			buffer = next;
		}
		Graphics.Blit(buffer, destination);
		RenderTexture.ReleaseTemporary(buffer);
	}

	/// <summary>Frees the material made from the shader.</summary>
	public void OnDisable()
	{
		if (material != null)
		{
			DestroyImmediate(material);
			material = null;
		}
	}
}
