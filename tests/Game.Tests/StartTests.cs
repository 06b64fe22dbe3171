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
			Assert.Equal(9, Const.SocketPort);
			Assert.NotEqual(0u, Const.RecvKey);
			Assert.NotEqual(0u, Const.SendKey);
			Assert.Equal("GameManager class does not have a constructor function", g.Lua("Get", "err"));
			Assert.Equal("GameManager", g.Lua("Get", "name"));
			g.Seconds(0.4f);
			Assert.Equal("", g.Lua("Fired"));
			g.Seconds(0.2f);
			Assert.Equal("hello", g.Lua("Fired"));
			g.Seconds(1);
			Assert.Equal("hello", g.Lua("Fired"));
		}
	}

	[Fact]
	public void LuaErrorsAreLoggedNotLost()
	{
		using (Game g = new Game("function Main(gm) error('boom') end"))
		{
			Assert.Contains("boom", g.Errors);
		}
	}

	[Fact]
	public void WrapErrorsAndWrongArgumentsBecomeLuaErrors()
	{
		using (Game g = new Game(""))
		{
			Assert.Contains("no overload", (string)g.Lua("Run", "G:GameInvoke(1)"));
			Assert.Contains("number expected", (string)g.Lua("Run", "G:GameInvoke('x', 1, 'n')"));
			Assert.Contains("does not exist", (string)g.Lua("Run", "G.nothing = 1"));
			Assert.Contains("unknown member name delayExecute", (string)g.Lua("Run", "return GameManager.delayExecute"));
		}
	}

	[Fact]
	public void ObjectsKeepTheirUserdataAndReflectionReachesTheEngine()
	{
		using (Game g = new Game(""))
		{
			Assert.Equal(true, g.Lua("Run", "return rawequal(G.gameObject:GetComponent('GameManager'), G)"));
			Assert.Equal("R2SdkIosCallbackEntry 1", g.Lua("Run", "return G.transform:Find('R2SdkIosCallbackEntry').name .. ' ' .. G.gameObject.transform.localScale.x"));
			g.Lua("Run", "G.gameObject:SetActive(false)");
			Assert.False(g.gm.gameObject.activeSelf);
		}
	}

	[Fact]
	public void WholeNumbersPassingThroughCSharpStayWhole()
	{
		using (Game g = new Game(@"
			M = {}
			function M.add(a, b, c) return a + b + c end"))
		{
			g.Lua("Run", "G.delayExecute = function(a) got[#got + 1] = a .. '' end G:GameInvoke(0.1, 7, 't')");
			g.Seconds(0.2f);
			Assert.Equal("7,9", g.Lua("Run", "got[#got + 1] = tostring(Utils.ExcuteLuaFunction('M.add', 2, 3, 4)) return Got()"));
		}
	}
}
