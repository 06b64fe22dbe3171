using UnityEngine;

/// <summary>
/// A UI module: its controls report to it by controlID, and it hands each report on to the Lua
/// function OnControl(controlID, event, value) of the Lua table luaTable (by default the name of
/// its GameObject).
/// </summary>
public class UIMod : MonoBehaviour
{
	public string luaTable;

	public void OnControl(int controlID, string eventName, object value)
	{
		LuaFun.Call((string.IsNullOrEmpty(luaTable) ? name : luaTable) + ".OnControl", controlID, eventName, value);
	}
}
