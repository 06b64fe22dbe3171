using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The game log: each line goes to game.log under Utils.LogPath() and to Debug.Log. It never throws.
/// </summary>
public class LogUtil
{
	static LogUtil instance;

	public static LogUtil GetInstance()
	{
		if (instance == null)
		{
			instance = new LogUtil();
		}
		return instance;
	}

	public void WriteGame(string msg)
	{
		Debug.Log(msg);
		try
		{
			string dir = Utils.LogPath();
			Directory.CreateDirectory(dir);
			File.AppendAllText(dir + "game.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg + Environment.NewLine);
		}
		catch (Exception e)
		{
			Debug.LogWarning("game log: " + e.Message);
		}
	}
}
