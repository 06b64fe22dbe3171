using Xunit;

public class UtilsTests
{
	[Fact]
	public void HashesEncodingsAndPrefsWorkFromLua()
	{
		using (Game g = new Game(""))
		{
			Assert.Equal("900150983cd24fb0d6963f7d28e17f72", g.Lua("Run", "return Utils.md5('abc')"));
			Assert.Equal(true, g.Lua("Run", "local s = 'héllo wörld' return Utils.Decompress(Utils.Compress(s)) == s and Utils.Decode(Utils.Encode(s)) == s"));
			Assert.Equal("bob 2", g.Lua("Run", "Utils.SetString('name', 'bob') Utils.SetInt('n', 2.9) return Utils.GetString('name') .. ' ' .. Utils.GetInt('n')"));
			Assert.Equal("0 12 7", g.Lua("Run", "return Utils.Int(nil) .. ' ' .. Utils.Int('12.5') .. ' ' .. Utils.Long(7.9)"));
		}
	}

	[Fact]
	public void MaskWordsAreMaskedInAnyCase()
	{
		using (Game g = new Game(""))
		{
			Assert.Equal("you *******!", g.Lua("Run", "Utils.MaskWordInit() return Utils.MaskWordProcess('you BASTARD!')"));
			Assert.Equal(false, g.Lua("Run", "return Utils.MaskWordCheck('a fine day')"));
		}
	}

	[Fact]
	public void WaveHeaderAndPcmMakeAClip()
	{
		using (Game g = new Game(""))
		{
			Assert.Equal("44 2 16000", g.Lua("Run", @"
				local h = Utils.CreateWaveHead(2, 16000, 16)
				for _, b in ipairs({0, 64, 0, 64}) do h[#h + 1] = b end
				local clip = Utils.CreateAudioClipByPcm(h)
				return #Utils.CreateWaveHead(1, 8000, 16) .. ' ' .. clip.channels .. ' ' .. clip.frequency"));
		}
	}

	[Fact]
	public void LuaDelegateAddedByNameRunsItsFunction()
	{
		using (Game g = new Game(""))
		{
			Assert.Equal("P", g.Lua("Run", @"
				local d = Utils.AddComponent(G.gameObject, '', 'LuaDelegate')
				d.execute = function(p) got = p end
				d.param = 'P'
				d:Execute()
				return got"));
			Assert.NotNull(g.gm.GetComponent<LuaDelegate>());
		}
	}

	[Fact]
	public void TableReadsCellByCellAndRefusesBadInput()
	{
		using (Game g = new Game(""))
		{
			Assert.Equal("3 2 name 1 c", g.Lua("Run", @"
				local t = TableUtil.New()
				t:OpenFromData('id\tname\r\n1\ta\n2\tb\n3\tc\n')
				return t:GetRecordsNum() .. ' ' .. t:GetFieldsNum() .. ' ' .. t:GetColumn(1) .. ' ' .. t:GetValue(0, 0) .. ' ' .. t:GetValue(2, 1)"));
			Assert.Equal(false, g.Lua("Run", "return TableUtil.New():OpenFromTXT('/no/such.txt') or TableUtil.New():OpenFromData('')"));
			Assert.Null(g.Lua("Run", "local t = TableUtil.New() t:OpenFromData('a\\n1') return t:GetValue(5, 0)"));
		}
	}
}
