// Engine stand-in: WWW reads file:// and http:// URLs; textures keep the image bytes they were
// given (nothing is decoded or drawn); sprites, materials and shaders hold their settings.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable, IAsyncWait
	{
		static readonly HttpClient http = new HttpClient();
		readonly Task<byte[]> load;

		public WWW(string url)
		{
			this.url = url;
			if (url.StartsWith("file://"))
			{
				try
				{
					load = Task.FromResult(File.ReadAllBytes(url.Substring("file://".Length)));
				}
				catch (Exception e)
				{
					load = Task.FromException<byte[]>(e);
				}
			}
			else
			{
				load = Fetch(url);
			}
		}

		static async Task<byte[]> Fetch(string url)
		{
			HttpResponseMessage r = await http.GetAsync(url);
			r.EnsureSuccessStatusCode();
			return await r.Content.ReadAsByteArrayAsync();
		}

		public string url { get; private set; }

		public bool isDone
		{
			get { return load.IsCompleted; }
		}

		public string error
		{
			get { return load.IsFaulted ? load.Exception.GetBaseException().Message : null; }
		}

		public byte[] bytes
		{
			get { return load.IsCompletedSuccessfully ? load.Result : new byte[0]; }
		}

		public string text
		{
			get { return System.Text.Encoding.UTF8.GetString(bytes); }
		}

		public Texture2D texture
		{
			get
			{
				Texture2D t = new Texture2D(1, 1);
				t.LoadImage(bytes);
				return t;
			}
		}

		public void Dispose()
		{
		}
	}

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		byte[] data = new byte[0];

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public bool LoadImage(byte[] bytes)
		{
			data = bytes;
			return true;
		}

		/// <summary>The image bytes it was given, as they are.</summary>
		public byte[] EncodeToJPG()
		{
			return data;
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect;
		public Vector2 pivot;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, rect = rect, pivot = pivot };
		}
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			// Any name gives a new shader here, unlike Unity, which returns null for a shader it
			// cannot find.
			return new Shader { name = name };
		}
	}

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;

		public Material(Shader shader)
		{
			this.shader = shader;
		}
	}

	public class RuntimeAnimatorController : Object
	{
	}
}

namespace UnityEngine.UI
{
	public class Image : MaskableGraphic
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}
}
