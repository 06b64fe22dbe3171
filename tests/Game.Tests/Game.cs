using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the example does, with a main.lua made of the given Lua code.</summary>
public sealed class Game : IDisposable
{
	public readonly string dir;
	public readonly GameManager gm;
	readonly StringWriter errors = new StringWriter();
	readonly TextWriter oldError = Console.Error;

	/// <summary>Lua helpers for the tests: Run(code) gives the chunk's result or its error, got
	/// collects what handlers saw (Got joins it), G is the GameManager, Child(name) its child.</summary>
	const string Prelude = @"
		got = {}
		function Main(gm) G = gm end
		function Run(code) local ok, e = pcall(load(code)); return e end
		function Got() return table.concat(got, ',') end
		function Child(name) return Utils.Child(G.gameObject, name) end
	";

	public Game(string lua)
	{
		Engine.Reset();
		Application.platform = RuntimePlatform.LinuxEditor;
		dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		File.WriteAllText(Path.Combine(dir, "main.lua"), Prelude + lua);
		Console.SetError(errors);
		gm = Host.Start(dir);
		Frames(1);
	}

	public void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			Engine.Frame(Host.FrameTime);
		}
	}

	public void Seconds(float s)
	{
		Engine.Run(s, Host.FrameTime);
	}

	/// <summary>Runs frames in real time until the condition holds, for at most ten seconds.</summary>
	public bool Until(Func<bool> condition)
	{
		for (int i = 0; i < 1000 && !condition(); i++)
		{
			Frames(1);
			System.Threading.Thread.Sleep(10);
		}
		return condition();
	}

	/// <summary>Calls a global Lua function and gives its first result.</summary>
	public object Lua(string function, params object[] args)
	{
		object[] r = gm.uluaMgr.CallLuaFunction(function, args);
		return r == null || r.Length == 0 ? null : r[0];
	}

	public string Errors
	{
		get { return errors.ToString(); }
	}

	public void Dispose()
	{
		Engine.Reset();
		Console.SetError(oldError);
		Directory.Delete(dir, true);
	}
}
