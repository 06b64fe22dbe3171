// Engine stand-in: the screen's size; nothing is shown.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;

		public static void SetResolution(int w, int h, bool full)
		{
			width = w;
			height = h;
		}
	}
}
