/*
 * Runs the networking side of the game against a local GameServer that serves files from a fresh
 * temp folder. The tests cover a socket connect and message round trip, a refused connect, HTTP
 * get and upload, cached image downloads, prefab and bundle reference counts, the ping indicator
 * and HTTP failures. Each test boots a Game with the Lua script below and drives it through
 * g.Lua("Run", ...). It then polls g.Until for the strings that the script's handlers append to
 * got, which g.Lua("Got") returns joined by commas. The constructor writes pic.jpg and starts the
 * server before each test, and Dispose stops it and deletes the folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class NetworkTests : IDisposable
{
	/// <summary>
	/// Every callback is recorded as a string in got. Socket event 104 is unpacked as an int
	/// followed by a string, and any other socket event is recorded by its code. Main keeps the
	/// GameManager in G and adds the NetworkManager that the tests call through NM.
	/// </summary>
	const string Lua = @"
		Network = {}
		function Network.OnSocket(e, buf)
			if e == 104 then got[#got + 1] = 'msg ' .. buf:ReadInt() .. ' ' .. buf:ReadString()
			else got[#got + 1] = 'event ' .. e end
		end
		function Network.OnHttpResponse(code, body) got[#got + 1] = 'http ' .. code .. ' ' .. body end
		function Network.SendPing() got[#got + 1] = 'ping' end
		function Main(gm) G = gm NM = Utils.AddComponent(gm.gameObject, '', 'NetworkManager') end";

	/// <summary>
	/// The Guid suffix gives every test instance its own folder, so two instances never share
	/// served or uploaded files.
	/// </summary>
	readonly string root = Path.Combine(Path.GetTempPath(), "server-" + Guid.NewGuid().ToString("N"));
	readonly GameServer server;

	public NetworkTests()
	{
		Directory.CreateDirectory(root);
		File.WriteAllText(Path.Combine(root, "pic.jpg"), "IMG");
		// The tests never assume a port and always read it back from server.Port.
		server = new GameServer(0, root);
		server.Start();
	}

	public void Dispose()
	{
		server.Stop();
		// The recursive delete also removes the uploads folder that the upload test fills.
		Directory.Delete(root, true);
	}

	[Fact]
	public void PacketBuiltInLuaComesBackThroughTheEvent()
	{
		using (Game g = new Game(Lua))
		{
			// Const fields are static, so these assignments point the connect at this test's
			// server.
			Const.SocketAddress = "127.0.0.1";
			Const.SocketPort = server.Port;
			g.Lua("Run", "NM:SendConnect()");
			// 101 is the event recorded once the connection is made, and the message is sent only
			// after it appears.
			Assert.True(g.Until(() => (string)g.Lua("Got") == "event 101"));
			// The é checks that a non-ASCII string written in Lua survives the trip to the server
			// and back, arriving as event 104.
			g.Lua("Run", "local b = ByteBuffer.New() b:WriteInt(42) b:WriteString('héllo') NM:SendMessage(b)");
			Assert.True(g.Until(() => (string)g.Lua("Got") == "event 101,msg 42 héllo"), (string)g.Lua("Got"));
		}
	}

	[Fact]
	public void ConnectToAClosedPortGivesAFailureEvent()
	{
		// The listener binds port 0, reads the port it got and stops, which leaves a port with
		// nobody listening, so the connect is refused.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		using (Game g = new Game(Lua))
		{
			Const.SocketPort = port;
			g.Lua("Run", "NM:SendConnect()");
			// 102 is the event recorded for the failed connect.
			Assert.True(g.Until(() => (string)g.Lua("Got") == "event 102"), (string)g.Lua("Got"));
		}
	}

	[Fact]
	public void HttpBodyReachesLuaAndUploadsArrive()
	{
		using (Game g = new Game(Lua))
		{
			string url = "http://127.0.0.1:" + server.Port;
			// up.txt is written into the game's folder, which is where Utils.LuaPath() points in
			// the Lua call below.
			File.WriteAllText(Path.Combine(g.dir, "up.txt"), "upload me");
			g.Lua("Run", "NM:HttpGet('" + url + "/pic.jpg') G:UploadFile('" + url + "/up', Utils.LuaPath() .. 'up.txt', 'file')");
			Assert.True(g.Until(() => (string)g.Lua("Got") == "http 200 IMG"), (string)g.Lua("Got"));
			// The server files uploads under root/uploads by name, and the test polls because the
			// upload completes asynchronously.
			string uploaded = Path.Combine(root, "uploads", "up.txt");
			Assert.True(g.Until(() => File.Exists(uploaded)));
			Assert.Equal("upload me", File.ReadAllText(uploaded));
		}
	}

	[Fact]
	public void ImageIsDownloadedOnceThenLoadedFromItsFile()
	{
		using (Game g = new Game(Lua))
		{
			string url = "http://127.0.0.1:" + server.Port + "/pic.jpg";
			g.Lua("Run", "Utils.AddComponent(G.gameObject, 'UnityEngine.UI', 'Image') D = Utils.AddComponent(G.gameObject, '', 'UIAsyncImageDownload') D:SetAsyncImage('" + url + "')");
			// A downloaded image is cached under ImagePath, with the MD5 of its URL as the file
			// name.
			string saved = Utils.ImagePath() + Utils.md5(url);
			Assert.True(g.Until(() => File.Exists(saved)));
			// Stopping the server and clearing the sprite means the second SetAsyncImage can only
			// fill the image from the cached file.
			server.Stop();
			g.gm.GetComponent<UnityEngine.UI.Image>().sprite = null;
			g.Lua("Run", "D:SetAsyncImage('" + url + "')");
			// The texture bytes must read back as IMG, the content of the cached file.
			Assert.Equal("IMG", System.Text.Encoding.UTF8.GetString(g.gm.GetComponent<UnityEngine.UI.Image>().sprite.texture.EncodeToJPG()));
		}
	}

	[Fact]
	public void ASecondImageAskedDuringADownloadKeepsEachFileAndShowsTheLast()
	{
		using (Game g = new Game(Lua))
		{
			File.WriteAllText(Path.Combine(root, "a.jpg"), "A");
			File.WriteAllText(Path.Combine(root, "b.jpg"), "B");
			string a = "http://127.0.0.1:" + server.Port + "/a.jpg", b = "http://127.0.0.1:" + server.Port + "/b.jpg";
			string fileA = Utils.ImagePath() + Utils.md5(a), fileB = Utils.ImagePath() + Utils.md5(b);
			g.Lua("Run", "Utils.AddComponent(G.gameObject, 'UnityEngine.UI', 'Image') D = Utils.AddComponent(G.gameObject, '', 'UIAsyncImageDownload') D:SetAsyncImage('" + a + "') D:SetAsyncImage('" + b + "')");
			System.Threading.Thread.Sleep(500); // both answers arrive before the next frame resumes them
			Assert.True(g.Until(() => File.Exists(fileA) && File.Exists(fileB)));
			// Each cache file holds its own content, so asking for b did not cancel or overwrite
			// the download of a.
			Assert.Equal("A B", File.ReadAllText(fileA) + " " + File.ReadAllText(fileB));
			// Only a's cache is removed, so a is fetched again while b loads from its file, and
			// the image must still end with B, the last one asked for.
			File.Delete(fileA);
			g.Lua("Run", "D:SetAsyncImage('" + a + "') D:SetAsyncImage('" + b + "')");
			Assert.True(g.Until(() => File.Exists(fileA)));
			Assert.Equal("B", System.Text.Encoding.UTF8.GetString(g.gm.GetComponent<UnityEngine.UI.Image>().sprite.texture.EncodeToJPG()));
		}
	}

	[Fact]
	public void PrefabLoadsAndSceneChangeFlips()
	{
		using (Game g = new Game(Lua))
		{
			// An empty prefab file under streamingAssets/ui is enough for LoadPrefab('ui/login').
			// The first folder of the path names the bundle, and its reference count becomes 1.
			Directory.CreateDirectory(Path.Combine(Application.streamingAssetsPath, "ui"));
			File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "ui", "login.prefab"), "");
			Assert.Equal("login true 1", g.Lua("Run", @"
				local p = ResourceManager.LoadPrefab('ui/login')
				return p.name .. ' ' .. tostring(p.activeSelf) .. ' ' .. ResourceManager.GetLoadedAssetBundle('ui').m_ReferencedCount"));
			// Changing to WorldMap hides the city scene and shows the world map scene.
			Assert.Equal("false true", g.Lua("Run", @"
				local sm = Utils.AddComponent(G.gameObject, '', 'ScenceManager')
				sm:Change('WorldMap')
				return tostring(sm.cityScence.activeSelf) .. ' ' .. tostring(sm.worldMapScence.activeSelf)"));
		}
	}

	[Fact]
	public void PingShowsTheStateOfItsRoundTrip()
	{
		using (Game g = new Game(Lua))
		{
			// ShowPing is given three child images as its state images, and Begin starts a ping
			// round trip.
			g.Lua("Run", @"
				P = Utils.AddComponent(G.gameObject, '', 'ShowPing')
				local images = {}
				for i, name in ipairs({'SdkIosCallbackEntry', 'R2SdkIosCallbackEntry', 'HWSdkIosCallbackEntry'}) do
					images[i] = Utils.AddComponent(Utils.Child(G.gameObject, name), 'UnityEngine.UI', 'Image')
				end
				P.m_stateImage = images
				P:Begin()");
			// The ping goes out on the next frame, which the Lua SendPing handler records.
			g.Frames(1);
			Assert.Equal("ping", g.Lua("Got"));
			// After six more frames a response arrives: the second state image becomes active and
			// the first is hidden.
			g.Frames(6);
			g.Lua("Run", "P:Response()");
			Assert.False(g.gm.transform.Find("SdkIosCallbackEntry").gameObject.activeSelf);
			Assert.True(g.gm.transform.Find("R2SdkIosCallbackEntry").gameObject.activeSelf);
		}
	}

	[Fact]
	public void ABadUrlAnswersZeroAndTheMessage()
	{
		using (Game g = new Game(Lua))
		{
			// A malformed URL gives status 0 with a non-empty message as the body, which the regex
			// below requires.
			g.Lua("Run", "NM:HttpGetEx('not a url')");
			Assert.True(g.Until(() => ((string)g.Lua("Got")).StartsWith("http 0 ")), (string)g.Lua("Got"));
			Assert.Matches("^http 0 .+", (string)g.Lua("Got"));
		}
	}

	[Fact]
	public void AMissingFileGives404AndTheImageDownloadFails()
	{
		using (Game g = new Game(Lua))
		{
			string url = "http://127.0.0.1:" + server.Port + "/none.jpg";
			// The same missing URL is both fetched and used as an image, so a single run checks
			// the 404 status and the image failure path.
			g.Lua("Run", "NM:HttpGet('" + url + "') Utils.AddComponent(G.gameObject, 'UnityEngine.UI', 'Image') Utils.AddComponent(G.gameObject, '', 'UIAsyncImageDownload'):SetAsyncImage('" + url + "')");
			Assert.True(g.Until(() => ((string)g.Lua("Got")).StartsWith("http 404")), (string)g.Lua("Got"));
			string log = Utils.LogPath() + "game.log";
			// A failed image download writes a DownLoading Error line with the URL to game.log and
			// leaves no cached file.
			Assert.True(g.Until(() => File.Exists(log) && File.ReadAllText(log).Contains("[DownLoading Error]:" + url)));
			Assert.False(File.Exists(Utils.ImagePath() + Utils.md5(url)));
		}
	}

	[Fact]
	public void BundleReferencesStayRightThroughAFailedLoadAndAMappedUnload()
	{
		using (Game g = new Game(Lua))
		{
			Directory.CreateDirectory(Path.Combine(Application.streamingAssetsPath, "hud"));
			File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "hud", "login.prefab"), "");
			// Trace of the expected counts: the first load takes the hud bundle to 1, the missing
			// sprite and prefab leave it at 1, and loading 'login' through the map that InitResMap
			// builds from m_resIndex takes it to 2. Unloading by that mapped name brings it back
			// to 1.
			Assert.Equal("1 1 2 1", g.Lua("Run", @"
				ResourceManager.m_resIndex = {'hud'}
				ResourceManager.InitResMap()
				local function count() return ResourceManager.GetLoadedAssetBundle('hud').m_ReferencedCount end
				ResourceManager.LoadPrefab('hud/login')
				local first = count()
				ResourceManager.LoadSprite('hud/none') ResourceManager.LoadPrefab('hud/none')
				local failed = count()
				ResourceManager.LoadPrefab('login')
				local mapped = count()
				ResourceManager.UnloadPrefab('login')
				return first .. ' ' .. failed .. ' ' .. mapped .. ' ' .. count()"));
		}
	}
}
