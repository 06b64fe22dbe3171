using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// The game's connection to its server: one TCP socket to Const.SocketAddress:Const.SocketPort,
/// each packet framed as its length (ushort, little-endian) then its bytes, and HTTP GETs. Socket
/// events are queued from any thread by AddEvent and handed to the Lua function Network.OnSocket
/// (event, buffer) on the main thread in Update; HTTP answers go to Network.OnHttpResponse(code, body).
/// </summary>
public class NetworkManager : MonoBehaviour
{
	public const int Connect = 101;
	public const int Exception = 102;
	public const int Disconnect = 103;
	public const int Message = 104;

	static readonly Queue<KeyValuePair<int, ByteBuffer>> events = new Queue<KeyValuePair<int, ByteBuffer>>();
	static readonly HttpClient http = new HttpClient();

	TcpClient client;
	NetworkStream stream;

	/// <summary>Queues a socket event for Lua; safe from any thread.</summary>
	public static void AddEvent(int event_, ByteBuffer data)
	{
		lock (events)
		{
			events.Enqueue(new KeyValuePair<int, ByteBuffer>(event_, data));
		}
	}

	void Update()
	{
		while (true)
		{
			KeyValuePair<int, ByteBuffer> e;
			lock (events)
			{
				if (events.Count == 0)
				{
					break;
				}
				e = events.Dequeue();
			}
			LuaFun.Call("Network.OnSocket", e.Key, e.Value);
		}
	}

	/// <summary>Connects in the background; Connect or Exception follows as an event.</summary>
	public void SendConnect()
	{
		Close();
		TcpClient tcp = new TcpClient();
		client = tcp;
		tcp.ConnectAsync(Const.SocketAddress, Const.SocketPort).ContinueWith(delegate(Task t)
		{
			if (t.IsFaulted)
			{
				AddEvent(Exception, new ByteBuffer(System.Text.Encoding.UTF8.GetBytes(t.Exception.GetBaseException().Message)));
				return;
			}
			stream = tcp.GetStream();
			AddEvent(Connect, new ByteBuffer());
			new Thread(delegate() { Receive(tcp); }) { IsBackground = true }.Start();
		});
	}

	void Receive(TcpClient tcp)
	{
		try
		{
			BinaryReader reader = new BinaryReader(tcp.GetStream());
			while (true)
			{
				int length = reader.ReadUInt16();
				AddEvent(Message, new ByteBuffer(reader.ReadBytes(length)));
			}
		}
		catch (System.Exception)
		{
			if (client == tcp)
			{
				AddEvent(Disconnect, new ByteBuffer());
			}
		}
	}

	void Close()
	{
		TcpClient tcp = client;
		client = null;
		stream = null;
		if (tcp != null)
		{
			tcp.Close();
		}
	}

	public void Logout()
	{
		Close();
	}

	/// <summary>Sends the buffer's bytes as one packet.</summary>
	public void SendMessage(ByteBuffer buffer)
	{
		byte[] body = buffer.ToBytes();
		buffer.Close();
		if (stream == null)
		{
			AddEvent(Exception, new ByteBuffer(System.Text.Encoding.UTF8.GetBytes("not connected")));
			return;
		}
		byte[] packet = new byte[body.Length + 2];
		packet[0] = (byte)body.Length;
		packet[1] = (byte)(body.Length >> 8);
		Array.Copy(body, 0, packet, 2, body.Length);
		stream.Write(packet, 0, packet.Length);
	}

	/// <summary>Sends the handle and the value as one packet, each masked with Const.SendKey.</summary>
	public void SendNetKey(uint beKillingHandle, uint value)
	{
		ByteBuffer buffer = new ByteBuffer();
		buffer.WriteInt((int)(beKillingHandle ^ Const.SendKey));
		buffer.WriteInt((int)(value ^ Const.SendKey));
		SendMessage(buffer);
	}

	/// <summary>Fetches the URL; the status code and the body go to HttpResponse.</summary>
	public void HttpGet(string url)
	{
		StartCoroutine(Get(url));
	}

	/// <summary>HttpGet past any cache: a time stamp is added to the query.</summary>
	public void HttpGetEx(string url)
	{
		HttpGet(url + (url.Contains("?") ? "&" : "?") + "t=" + Utils.GetTime());
	}

	IEnumerator Get(string url)
	{
		Task<HttpResponseMessage> get;
		try
		{
			get = http.GetAsync(url);
		}
		catch (System.Exception e)
		{
			HttpResponse(0, e.Message);
			yield break;
		}
		while (!get.IsCompleted)
		{
			yield return null;
		}
		if (get.IsFaulted)
		{
			HttpResponse(0, get.Exception.GetBaseException().Message);
			yield break;
		}
		Task<string> body = get.Result.Content.ReadAsStringAsync();
		while (!body.IsCompleted)
		{
			yield return null;
		}
		HttpResponse((int)get.Result.StatusCode, body.Result);
	}

	public void HttpResponse(int code, string value)
	{
		LuaFun.Call("Network.OnHttpResponse", code, value);
	}

	void OnDestroy()
	{
		Close();
		lock (events)
		{
			events.Clear();
		}
	}
}
