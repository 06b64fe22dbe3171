/*
 * Exercises the UI components from Lua on children of the GameManager object: the size tween, yoyo
 * loops, the text countdown, the input filter, the pop window, the typewriter and UIText clean-up.
 * Mod.OnControl records id, event and value, so any component given a UIMod whose luaTable is
 * 'Mod' reports to got. Time moves only through g.Seconds and g.Frames, which keeps the expected
 * values exact.
 */
using UnityEngine;
using Xunit;

public class UiTests
{
	const string Lua = @"
		Mod = {}
		function Mod.OnControl(id, event, value) got[#got + 1] = id .. ' ' .. event .. ' ' .. tostring(value) end";

	[Fact]
	public void SizeDeltaTweensHalfwayThenToItsEndAndFinishesOnce()
	{
		using (Game g = new Game(Lua))
		{
			g.Lua("Run", @"
				local go = Child('HWSdkIosCallbackEntry')
				Utils.AddComponent(go, 'UnityEngine', 'RectTransform')
				T = Utils.AddComponent(go, '', 'UITweenSizeDelta')
				T.from = {x = 0, y = 0} T.to = {x = 100, y = 50} T.duration = 1 T.controlID = 7
				T.onFinish = function(id, tween) got[#got + 1] = id .. ' ' .. tostring(tween == T) end
				T:Play(true)");
			RectTransform rect = (RectTransform)g.gm.transform.Find("HWSdkIosCallbackEntry");
			// The tween is linear, so halfway through one second from (0,0) to (100,50) the size
			// is (50,25), within one unit.
			g.Seconds(0.5f);
			Assert.Equal(50, rect.sizeDelta.x, 1);
			Assert.Equal(25, rect.sizeDelta.y, 1);
			g.Seconds(0.5f);
			Assert.Equal(new Vector2(100, 50), rect.sizeDelta);
			// The extra second shows that onFinish ran exactly once, passing control id 7 and the
			// tween itself.
			g.Seconds(1);
			Assert.Equal("7 true", g.Lua("Got"));
		}
	}

	[Fact]
	public void YoyoLoopsComeBackToTheStart()
	{
		using (Game g = new Game(Lua))
		{
			g.Lua("Run", @"
				local go = Child('HWSdkIosCallbackEntry')
				Utils.AddComponent(go, 'UnityEngine', 'RectTransform')
				T = Utils.AddComponent(go, '', 'UITweenSizeDelta')
				T.to = {x = 100, y = 0} T.duration = 0.5 T.loop = 2 T.loopType = 1
				T:Play(true)");
			RectTransform rect = (RectTransform)g.gm.transform.Find("HWSdkIosCallbackEntry");
			g.Seconds(0.5f);
			Assert.Equal(100, rect.sizeDelta.x, 1);
			g.Seconds(0.6f);
			Assert.Equal(0, rect.sizeDelta.x, 1);
			Assert.Equal(false, g.Lua("Run", "return T:IsPlaying()"));
		}
	}

	[Fact]
	public void CountdownShowsEachSecondThenOverText()
	{
		using (Game g = new Game(Lua))
		{
			g.Lua("Run", @"
				Mod.m = Utils.AddComponent(G.gameObject, '', 'UIMod')
				Mod.m.luaTable = 'Mod'
				C = Utils.AddComponent(Child('SdkIosCallbackEntry'), '', 'UITextTimeCountdown')
				C.formatText = '{0}s' C.overText = 'over' C.uiMod = Mod.m C.controlID = 3
				C:SetTime(3, 0) C:Start()");
			string shown = "";
			for (int i = 0; i < 4; i++)
			{
				// The text is read before each second passes, giving 3s, 2s, 1s and then overText.
				shown += g.Lua("Run", "return C.text") + " ";
				g.Seconds(1);
			}
			Assert.Equal("3s 2s 1s over ", shown);
			Assert.Equal(0.0, g.Lua("Run", "return C.LeftTime"));
			// At the end the countdown reports control 3 with the event over and a nil value.
			Assert.Equal("3 over nil", g.Lua("Got"));
			// IntToEnum maps 1 to RightToLeft.
			Assert.Equal(true, g.Lua("Run", "return UITextTimeCountdown.DirectType.IntToEnum(1) == UITextTimeCountdown.DirectType.RightToLeft"));
		}
	}

	[Fact]
	public void InputDropsEmojiOnlyWhenFilteringAndReportsItsEdits()
	{
		using (Game g = new Game(Lua))
		{
			// 0xD83D is a UTF-16 high surrogate, as used by emoji. It passes unchanged until
			// IsFilterEmoji is set and then becomes 0, while 65 ('A') passes either way.
			Assert.Equal("55357 0 65", g.Lua("Run", @"
				Mod.m = Utils.AddComponent(G.gameObject, '', 'UIMod')
				Mod.m.luaTable = 'Mod'
				I = Utils.AddComponent(Child('SdkIosCallbackEntry'), '', 'UIInputField')
				I.uiMod = Mod.m I.controlID = 2 I.IsAutoClose = true
				local before = I:ValidateInput('', 0, 0xD83D)
				I.IsFilterEmoji = true
				return before .. ' ' .. I:ValidateInput('', 0, 0xD83D) .. ' ' .. I:ValidateInput('', 0, 65)"));
			UIInputField input = g.gm.transform.Find("SdkIosCallbackEntry").GetComponent<UIInputField>();
			// onValidateInput runs the same filter, so the C# path also drops the surrogate.
			Assert.Equal('\0', input.onValidateInput("", 0, '\uD83D'));
			input.text = "h";
			// An edit reports change and then end, and with IsAutoClose set the field hides itself
			// after the end edit.
			input.onEndEdit.Invoke(input.text);
			Assert.Equal("2 change h,2 end h", g.Lua("Got"));
			Assert.False(input.gameObject.activeSelf);
		}
	}

	[Fact]
	public void PoppedItemsStackAndGoAfterTheirLifeTime()
	{
		using (Game g = new Game(Lua))
		{
			// After three pops with space 20, the first item sits under two newer ones at 2 × 20 =
			// 40.
			Assert.Equal("3 40", g.Lua("Run", @"
				P = Utils.AddComponent(Child('SdkIosCallbackEntry'), '', 'UIPopWindow')
				P.lifeTime = 1 P.space = 20
				local first = P:Pop() P:Pop() P:Pop()
				return P.currCount .. ' ' .. first.localPosition.y"));
			// Once lifeTime 1 has passed, plus a margin, every popped item is removed and the
			// count is back to 0.
			g.Seconds(1.1f);
			Assert.Equal(0.0, g.Lua("Run", "return P.currCount"));
		}
	}

	[Fact]
	public void TypeWriterRevealsAtItsSpeedThenRunsItsLuaDelegate()
	{
		using (Game g = new Game(Lua))
		{
			g.Lua("Run", @"
				local go = Child('SdkIosCallbackEntry')
				Utils.AddComponent(go, 'UnityEngine.UI', 'Text').text = '0123456789'
				local d = Utils.AddComponent(go, '', 'LuaDelegate')
				d.execute = function(p) got[#got + 1] = 'done ' .. p end
				d.param = 'tw'
				W = Utils.AddComponent(go, '', 'TypeWriter')
				W.charsPerSecond = 10
				W.onFinish = d");
			// One frame lets TypeWriter start. At 10 characters per second, 0.5 s reveals 5
			// characters with 4 vertices each, which is 20 visible vertices.
			g.Frames(1);
			g.Seconds(0.5f);
			UnityEngine.UI.Text text = g.gm.transform.Find("SdkIosCallbackEntry").GetComponent<UnityEngine.UI.Text>();
			int shown = 0;
			UnityEngine.UI.UIVertex v = new UnityEngine.UI.UIVertex();
			for (int i = 0; i < text.mesh.currentVertCount; i++)
			{
				text.mesh.PopulateUIVertex(ref v, i);
				shown += v.color.a > 0 ? 1 : 0;
			}
			Assert.Equal(5 * 4, shown);
			Assert.Equal("", g.Lua("Got"));
			// The remaining 5 characters take another 0.5 s, and only then does the LuaDelegate
			// run with its param.
			g.Seconds(0.6f);
			Assert.Equal("done tw", g.Lua("Got"));
		}
	}

	[Fact]
	public void AnItemWithAUITextGoingDoesNotKeepTheOthers()
	{
		using (Game g = new Game(Lua))
		{
			// The first item lives 0.5 s and carries a UIText, and the second lives 1 s. Both must
			// be gone after 1.1 s, so removing the first does not hold back the second.
			g.Lua("Run", @"
				P = Utils.AddComponent(Child('SdkIosCallbackEntry'), '', 'UIPopWindow')
				P.lifeTime = 0.5
				Utils.AddComponent(P:Pop().gameObject, '', 'UIText')
				P.lifeTime = 1
				P:Pop()");
			g.Seconds(1.1f);
			Assert.Equal(0.0, g.Lua("Run", "return P.currCount"));
		}
	}
}
