// Stand-in for the game's server, which is not here. Bound to 127.0.0.1, it sends each packet of
// the game's framing (length as ushort, little-endian, then the bytes) back to the sender, and on
// the same port answers HTTP: GET gives the file under its root folder, or else 404 Not Found;
// POST stores the upload (the file of a multipart form, or the body) under root/uploads.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class GameServer
{
	readonly TcpListener listener;
	readonly string root;

	public GameServer(int port, string root)
	{
		this.root = Path.GetFullPath(root);
		listener = new TcpListener(IPAddress.Loopback, port);
	}

	public int Port
	{
		get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
	}

	public void Start()
	{
		listener.Start();
		new Thread(Accept) { IsBackground = true }.Start();
	}

	public void Stop()
	{
		listener.Stop();
	}

	void Accept()
	{
		try
		{
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				new Thread(delegate() { Serve(client); }) { IsBackground = true }.Start();
			}
		}
		catch (SocketException)
		{
		}
		catch (ObjectDisposedException)
		{
		}
	}

	void Serve(TcpClient client)
	{
		using (client)
		{
			try
			{
				NetworkStream stream = client.GetStream();
				byte[] head = ReadExactly(stream, 2);
				string start = Encoding.ASCII.GetString(head);
				if (start == "GE" || start == "PO")
				{
					byte[] more = ReadExactly(stream, 2);
					string method = start + Encoding.ASCII.GetString(more);
					if (method == "GET " || method == "POST")
					{
						Http(stream, method.Trim());
						return;
					}
					Echo(stream, head, more);
				}
				else
				{
					Echo(stream, head, new byte[0]);
				}
			}
			catch (IOException)
			{
			}
		}
	}

	static byte[] ReadExactly(Stream s, int n)
	{
		byte[] b = new byte[n];
		s.ReadExactly(b, 0, n);
		return b;
	}

	static void Echo(NetworkStream stream, byte[] head, byte[] already)
	{
		while (true)
		{
			int length = head[0] | head[1] << 8;
			byte[] body = new byte[length];
			int have = Math.Min(already.Length, length);
			Array.Copy(already, body, have);
			stream.ReadExactly(body, have, length - have);
			byte[] packet = new byte[length + 2];
			Array.Copy(head, packet, 2);
			Array.Copy(body, 0, packet, 2, length);
			stream.Write(packet, 0, packet.Length);
			already = new byte[0];
			head = ReadExactly(stream, 2);
		}
	}

	void Http(NetworkStream stream, string method)
	{
		StringBuilder header = new StringBuilder(method == "GET" ? "GET " : "POST");
		while (!header.ToString().EndsWith("\r\n\r\n"))
		{
			int b = stream.ReadByte();
			if (b < 0)
			{
				return;
			}
			header.Append((char)b);
		}
		string[] lines = header.ToString().Split("\r\n");
		string path = Uri.UnescapeDataString(lines[0].Split(' ')[1].Split('?')[0]);
		int length = 0;
		string contentType = "";
		foreach (string line in lines)
		{
			int colon = line.IndexOf(':');
			if (colon < 0)
			{
				continue;
			}
			string name = line.Substring(0, colon).Trim().ToLowerInvariant();
			if (name == "content-length")
			{
				length = int.Parse(line.Substring(colon + 1).Trim());
			}
			else if (name == "content-type")
			{
				contentType = line.Substring(colon + 1).Trim();
			}
		}
		byte[] body = ReadExactly(stream, length);
		string file = Path.GetFullPath(Path.Combine(root, path.TrimStart('/')));
		byte[] answer;
		string status = "200 OK";
		if (!file.StartsWith(root))
		{
			answer = Encoding.UTF8.GetBytes("forbidden");
		}
		else if (method == "GET")
		{
			if (File.Exists(file))
			{
				answer = File.ReadAllBytes(file);
			}
			else
			{
				status = "404 Not Found";
				answer = Encoding.UTF8.GetBytes("not found");
			}
		}
		else
		{
			string name = Path.GetFileName(path);
			byte[] content = body;
			int boundary = contentType.IndexOf("boundary=");
			if (boundary >= 0)
			{
				Upload(body, contentType.Substring(boundary + 9).Trim('"'), ref name, ref content);
			}
			Directory.CreateDirectory(Path.Combine(root, "uploads"));
			File.WriteAllBytes(Path.Combine(root, "uploads", name.Length == 0 ? "upload" : name), content);
			answer = Encoding.UTF8.GetBytes("ok");
		}
		byte[] response = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n");
		stream.Write(response, 0, response.Length);
		stream.Write(answer, 0, answer.Length);
	}

	/// <summary>The first part of a multipart form: its file name and its bytes.</summary>
	static void Upload(byte[] body, string boundary, ref string name, ref byte[] content)
	{
		string text = Encoding.Latin1.GetString(body);
		int partStart = text.IndexOf("--" + boundary);
		int headerEnd = text.IndexOf("\r\n\r\n", partStart);
		int partEnd = text.IndexOf("\r\n--" + boundary, headerEnd);
		if (partStart < 0 || headerEnd < 0 || partEnd < 0)
		{
			return;
		}
		string headers = text.Substring(partStart, headerEnd - partStart);
		int filename = headers.IndexOf("filename=");
		if (filename >= 0)
		{
			string rest = headers.Substring(filename + 9).Split(';', '\r')[0].Trim('"');
			name = Path.GetFileName(rest);
		}
		content = Encoding.Latin1.GetBytes(text.Substring(headerEnd + 4, partEnd - headerEnd - 4));
	}
}
