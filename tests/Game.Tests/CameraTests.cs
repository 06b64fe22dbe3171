/*
 * Adds a Camera2D through a custom Main script, then checks its position and size tweens, map
 * bounds, shake and blur. Each check reads the child object's world position or the camera's size
 * after simulated time has passed.
 */
using UnityEngine;
using Xunit;

public class CameraTests
{
	/// <summary>
	/// Main keeps the manager in G and adds Camera2D to the child object, whose world position
	/// Position reads.
	/// </summary>
	const string Lua = @"
		function Main(gm)
			G = gm
			Cam = Utils.AddComponent(Utils.Child(gm.gameObject, 'SdkIosCallbackEntry'), '', 'Camera2D')
		end";

	static Vector3 Position(Game g)
	{
		return g.gm.transform.Find("SdkIosCallbackEntry").position;
	}

	[Fact]
	public void TweenPosToGoesHalfwayThenArrives()
	{
		using (Game g = new Game(Lua))
		{
			g.Lua("Run", "Cam:TweenPosTo({x = 10, y = 4, z = 0}, 1)");
			g.Seconds(0.5f);
			// Halfway through the 1-second tween, the camera should be at half of (10, 4),
			// compared to one decimal place.
			Assert.Equal(5, Position(g).x, 1);
			Assert.Equal(2, Position(g).y, 1);
			g.Seconds(0.6f);
			Assert.Equal(new Vector3(10, 4, 0), Position(g));
		}
	}

	[Fact]
	public void TargetsOutsideTheMapEndInsideIt()
	{
		using (Game g = new Game(Lua))
		{
			Screen.SetResolution(200, 100, false);
			// At 200x100 the aspect is 2, so size 5 shows 10 by 5 half-extents. Inside the 40x20
			// map the centre may reach x ±10 and y ±5. The target x 100 is clamped to 10, which is
			// 10 units at speed 5, so the call returns 2 s.
			Assert.Equal(2.0, g.Lua("Run", @"
				Cam.mapSize = {x = 40, y = 20}
				Cam.camera.orthographicSize = 5
				return Cam:TweenPosToInBoundAtSpeed({x = 100, y = 0, z = 0}, 5)"));
			g.Seconds(2.1f);
			Assert.Equal(new Vector3(10, 0, 0), Position(g));
			g.Lua("Run", "Cam:TweenPosToInBound({x = -100, y = -100, z = 0}, 0.5)");
			g.Seconds(0.6f);
			// The far target (-100, -100) is clamped to the corner (-10, -5).
			Assert.Equal(new Vector3(-10, -5, 0), Position(g));
		}
	}

	[Fact]
	public void SizeTweensOutAndBackToTheDefault()
	{
		using (Game g = new Game(Lua))
		{
			g.Lua("Run", "Cam.defaultSize = 5 Cam.zoomOutLimit = 8 Cam:RecoverDefalutSize() Cam:TweenSizeTo(12, 0.5)");
			g.Seconds(0.6f);
			// The zoomOutLimit of 8 caps the requested size 12, and TweenSizeBack returns to
			// defaultSize 5.
			Assert.Equal(8.0, g.Lua("Run", "return Cam.camera.orthographicSize"));
			g.Lua("Run", "Cam:TweenSizeBack()");
			g.Seconds(0.6f);
			Assert.Equal(5.0, g.Lua("Run", "return Cam.camera.orthographicSize"));
		}
	}

	[Fact]
	public void ShakeMovesThenRestores()
	{
		using (Game g = new Game(Lua))
		{
			g.Lua("Run", "Cam.position = {x = 1, y = 2, z = 0} Cam:Shake(0.5, 0.05, 0.4)");
			g.Frames(2);
			Assert.NotEqual(new Vector3(1, 2, 0), Position(g));
			// After two frames the shake has moved the camera, but by at most 0.75 from its
			// resting point.
			Assert.InRange(Vector3.Distance(Position(g), new Vector3(1, 2, 0)), 0, 0.75f);
			g.Seconds(0.5f);
			// Once the 0.5 s shake is over, the camera is back exactly at (1, 2, 0).
			Assert.Equal(new Vector3(1, 2, 0), Position(g));
		}
	}

	[Fact]
	public void ACameraMovedWhileItShakesEndsWhereItMoved()
	{
		using (Game g = new Game(Lua))
		{
			g.Lua("Run", "Cam:TweenPosTo({x = 10, y = 0, z = 0}, 0.3) Cam:Shake(0.2, 0.05, 0.8)");
			g.Seconds(0.9f);
			// The shake overlaps the move, yet the camera must still end at the move's target.
			Assert.Equal(new Vector3(10, 0, 0), Position(g));
		}
	}

	[Fact]
	public void BlurSwitchesTheScreenBlurAndBlursThePopupBackdrop()
	{
		using (Game g = new Game(Lua))
		{
			Screen.SetResolution(800, 400, false);
			g.Lua("Run", "Cam:Blur(true)");
			ScreenBlur blur = g.gm.transform.Find("SdkIosCallbackEntry").GetComponent<ScreenBlur>();
			Assert.True(blur.enabled);
			g.Lua("Run", "Cam:Blur(false)");
			Assert.False(blur.enabled);
			g.Lua("Run", "Utils.AddComponent(G.gameObject, '', 'ImageScreenBlur'):Refresh()");
			Texture backdrop = g.gm.GetComponent<UnityEngine.UI.RawImage>().texture;
			// At 800x400 the backdrop is expected at 200x100, a quarter of each side.
			Assert.Equal(200, backdrop.width);
			Assert.Equal(100, backdrop.height);
		}
	}
}
