/*
 * Checks the Utils and TableUtil helpers as Lua reaches them: hashing, compression and encoding
 * round trips, prefs, number conversion, word masking, wave headers, LuaDelegate, tab-separated
 * tables, file and path helpers, platform facts and text helpers. Every call goes through
 * g.Lua("Run", ...), so the Lua bindings are tested along with the C# code.
 */
using Xunit;

public class UtilsTests
{
	[Fact]
	public void HashesEncodingsAndPrefsWorkFromLua()
	{
		using (Game g = new Game(""))
		{
			// The expected value is the MD5 of 'abc' in lowercase hex.
			Assert.Equal("900150983cd24fb0d6963f7d28e17f72", g.Lua("Run", "return Utils.md5('abc')"));
			// Non-ASCII text checks that both round trips keep every byte.
			Assert.Equal(true, g.Lua("Run", "local s = 'héllo wörld' return Utils.Decompress(Utils.Compress(s)) == s and Utils.Decode(Utils.Encode(s)) == s"));
			// SetInt given 2.9 from Lua stores 2.
			Assert.Equal("bob 2", g.Lua("Run", "Utils.SetString('name', 'bob') Utils.SetInt('n', 2.9) return Utils.GetString('name') .. ' ' .. Utils.GetInt('n')"));
			// Int(nil) gives 0, Int('12.5') gives 12 and Long(7.9) gives 7, so fractions are cut
			// off.
			Assert.Equal("0 12 7", g.Lua("Run", "return Utils.Int(nil) .. ' ' .. Utils.Int('12.5') .. ' ' .. Utils.Long(7.9)"));
		}
	}

	[Fact]
	public void MaskWordsAreMaskedInAnyCase()
	{
		using (Game g = new Game(""))
		{
			// Masking matches regardless of case and puts one star per letter, keeping the
			// punctuation.
			Assert.Equal("you *******!", g.Lua("Run", "Utils.MaskWordInit() return Utils.MaskWordProcess('you BASTARD!')"));
			Assert.Equal(false, g.Lua("Run", "return Utils.MaskWordCheck('a fine day')"));
		}
	}

	[Fact]
	public void WaveHeaderAndPcmMakeAClip()
	{
		using (Game g = new Game(""))
		{
			// A wave header is 44 bytes. Four PCM bytes appended to a header for 2 channels at
			// 16000 Hz give a clip with those settings.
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
			// The component added by name from Lua is the C# LuaDelegate type.
			Assert.NotNull(g.gm.GetComponent<LuaDelegate>());
		}
	}

	[Fact]
	public void TableReadsCellByCellAndRefusesBadInput()
	{
		using (Game g = new Game(""))
		{
			// The first line holds the field names, and both \r\n and \n end a line. That gives
			// three records and two fields, with column 1 named name and GetValue indexed by
			// record and then field from 0.
			Assert.Equal("3 2 name 1 c", g.Lua("Run", @"
				local t = TableUtil.New()
				t:OpenFromData('id\tname\r\n1\ta\n2\tb\n3\tc\n')
				return t:GetRecordsNum() .. ' ' .. t:GetFieldsNum() .. ' ' .. t:GetColumn(1) .. ' ' .. t:GetValue(0, 0) .. ' ' .. t:GetValue(2, 1)"));
			// A missing file and empty data both make the open return false.
			Assert.Equal(false, g.Lua("Run", "return TableUtil.New():OpenFromTXT('/no/such.txt') or TableUtil.New():OpenFromData('')"));
			// A record index out of range gives nil.
			Assert.Null(g.Lua("Run", "local t = TableUtil.New() t:OpenFromData('a\\n1') return t:GetValue(5, 0)"));
		}
	}

	[Fact]
	public void FilesPathsAndDeviceFactsFromLua()
	{
		using (Game g = new Game(""))
		{
			// GetFiles on the folder sees a.txt and a.gz, a missing file or folder gives nil or 0,
			// and DecompressFile returns the original text.
			Assert.Equal("abc nil 2 0 3 900150983cd24fb0d6963f7d28e17f72 abc", g.Lua("Run", @"
				local dir = Utils.ConfigPath()
				Utils.CreateDirectory(dir)
				local f = io.open(dir .. 'a.txt', 'w') f:write('abc') f:close()
				Utils.CompressFile(dir .. 'a.txt', dir .. 'a.gz')
				return Utils.GetFileText(dir .. 'a.txt') .. ' ' .. tostring(Utils.GetFileText(dir .. 'none')) .. ' ' ..
					#Utils.GetFiles(dir) .. ' ' .. #Utils.GetFiles(dir .. 'none') .. ' ' .. Utils.FileSize(dir .. 'a.txt') .. ' ' ..
					Utils.md5file(dir .. 'a.txt') .. ' ' .. Utils.DecompressFile(dir .. 'a.gz')"));
			string dir = System.IO.Path.GetFullPath(g.dir);
			// ConfigPath is data/config/ under the game folder, with forward slashes and a
			// trailing slash.
			Assert.Equal(dir + "/data/config/", Utils.ConfigPath());
			// LuaPath adds .lua only when the name has no extension.
			Assert.Equal(dir + "/main.lua|" + dir + "/a.txt", g.Lua("Run", "return Utils.LuaPath('main') .. '|' .. Utils.LuaPath('a.txt')"));
			Assert.Equal("LinuxEditor false true", g.Lua("Run", "return Utils.platform .. ' ' .. tostring(Utils.isMobilePlatform) .. ' ' .. tostring(Utils.IsWifi)"));
			// On Android over carrier data the game counts as mobile, not on wifi, and still
			// online, and the last line restores reachability to LAN.
			UnityEngine.Application.platform = UnityEngine.RuntimePlatform.Android;
			UnityEngine.Application.internetReachability = UnityEngine.NetworkReachability.ReachableViaCarrierDataNetwork;
			Assert.Equal("true false true", g.Lua("Run", "return tostring(Utils.isMobilePlatform) .. ' ' .. tostring(Utils.IsWifi) .. ' ' .. tostring(Utils.NetAvailable)"));
			UnityEngine.Application.internetReachability = UnityEngine.NetworkReachability.ReachableViaLocalAreaNetwork;
		}
	}

	[Fact]
	public void TextHelpersFormatCheckAndSplit()
	{
		using (Game g = new Game(""))
		{
			// StringFormat takes .NET format strings, 3725 s formats as 01:02:05, and String2Array
			// splits by character while keeping the emoji's surrogate pair together.
			Assert.Equal("bob has 2.5 of 7|01:02:05|true false|a é 😀", g.Lua("Run", @"
				return Utils.StringFormat('{0} has {1:0.0} of {2}', 'bob', 2.5, 7) .. '|' .. Utils.GetTimeFormat(3725) .. '|' ..
					tostring(Utils.IsEmail('a.b+c@d-e.com')) .. ' ' .. tostring(Utils.IsEmail('a@b')) .. '|' ..
					table.concat(Utils.String2Array('aé😀'), ' ')"));
		}
	}
}
