using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The game's helpers for Lua and C#: all static but GetLuaTable. It sits on the GameManager object.
/// </summary>
public class Utils : MonoBehaviour
{
	/// <summary>The writable data root that the *Path methods build on, ending in a separator.</summary>
	public static string DataPath
	{
		get { return Application.persistentDataPath + "/"; }
	}

	/// <summary>The folder of the Lua scripts, ending in a separator.</summary>
	public static string LuaPath()
	{
		return Application.dataPath + "/";
	}

	/// <summary>The full path of one script; ".lua" is added when the name has no extension.</summary>
	public static string LuaPath(string name)
	{
		return LuaPath() + (Path.HasExtension(name) ? name : name + ".lua");
	}

	public static string LogPath()
	{
		return DataPath + "log/";
	}
}
