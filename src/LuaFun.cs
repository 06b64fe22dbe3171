using UnityEngine;

/// <summary>
/// Calls a Lua function of the running game by its dotted name, such as "R2.OnLoginSuccess".
/// </summary>
public static class LuaFun
{
	public static object[] Call(string funcPath, params object[] args)
	{
		if (fruit.gameManager == null || fruit.gameManager.uluaMgr == null)
		{
			Debug.LogError("LuaFun.Call " + funcPath + ": Lua is not running");
			return null;
		}
		return fruit.gameManager.uluaMgr.CallLuaFunction(funcPath, args);
	}
}
