/*
 * Checks start-up: Main receives the GameManager and sets Const values and the net keys from Lua,
 * GameInvoke timers fire once and can be stopped, a Lua coroutine runs on the next frame, wrappers
 * refuse bad calls, and whole numbers keep their form across Lua and C#.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void MainReadsAndSetsConstAndTimers()
	{
		using (Game g = new Game(@"
			fired = {}
			function Main(gm)
				Const.SocketPort = 9.7
				Const.setnetkey()
				gm.delayExecute = function(a) fired[#fired + 1] = a end
				gm:GameInvoke(0.5, 'hello', 't1')
				gm:GameInvoke(0.5, 'stopped', 't2')
				gm:GameInvoke_Stop('t2')
				local ok, e = pcall(GameManager.New)
				err = e
				name = gm.gameObject.name
			end
			function Fired() return table.concat(fired, ',') end
			function Get(k) return _G[k] end"))
		{
			// The 9.7 assigned from Lua is stored in the int field as 9.
			Assert.Equal(9, Const.SocketPort);
			// setnetkey must leave both keys non-zero.
			Assert.NotEqual(0u, Const.RecvKey);
			Assert.NotEqual(0u, Const.SendKey);
			// GameManager cannot be constructed from Lua, and pcall keeps the error message in
			// err.
			Assert.Equal("GameManager class does not have a constructor function", g.Lua("Get", "err"));
			Assert.Equal("GameManager", g.Lua("Get", "name"));
			// The timers run only on g.Seconds. At 0.4 s the 0.5 s timer has not fired, by 0.6 s
			// hello has fired, and another second adds nothing, so it fires once and the stopped
			// t2 never fires.
			g.Seconds(0.4f);
			Assert.Equal("", g.Lua("Fired"));
			g.Seconds(0.2f);
			Assert.Equal("hello", g.Lua("Fired"));
			g.Seconds(1);
			Assert.Equal("hello", g.Lua("Fired"));
		}
	}

	[Fact]
	public void WrapsRefuseWrongArgumentsAndInstanceFieldsOnTheClass()
	{
		using (Game g = new Game(""))
		{
			// GameInvoke with too few arguments must give back an error result instead of running.
			Assert.NotNull(g.Lua("Run", "G:GameInvoke(1)"));
			// delayExecute is an instance field, so reading it from the class table is refused.
			Assert.Contains("unknown member name delayExecute", (string)g.Lua("Run", "return GameManager.delayExecute"));
		}
	}

	[Fact]
	public void LuaCoroutineRunsItsFunctionOnTheNextFrame()
	{
		using (Game g = new Game(""))
		{
			g.Lua("Run", "G.luaCoroutineFunc = function(n) got[#got + 1] = n end G:LuaStartCoroutine(3)");
			Assert.Equal("", g.Lua("Got"));
			// LuaStartCoroutine does nothing at once, and its function runs with the argument 3 on
			// the next frame.
			g.Frames(1);
			Assert.Equal("3", g.Lua("Got"));
		}
	}

	[Fact]
	public void WholeNumbersPassingThroughCSharpStayWhole()
	{
		using (Game g = new Game(@"
			M = {}
			function M.add(a, b, c) return a + b + c end"))
		{
			// The 7 passed through GameInvoke and the sum 2+3+4 from ExcuteLuaFunction must print
			// as 7 and 9, with no fractional part.
			g.Lua("Run", "G.delayExecute = function(a) got[#got + 1] = a .. '' end G:GameInvoke(0.1, 7, 't')");
			g.Seconds(0.2f);
			Assert.Equal("7,9", g.Lua("Run", "got[#got + 1] = tostring(Utils.ExcuteLuaFunction('M.add', 2, 3, 4)) return Got()"));
		}
	}
}
