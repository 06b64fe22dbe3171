using UnityEngine;

/// <summary>
/// A Lua function with its argument, kept on a GameObject and run by Execute.
/// </summary>
public class LuaDelegate : MonoBehaviour
{
	public GameManager.LuaExecute execute;
	public object param;

	public void Execute()
	{
		if (execute != null)
		{
			execute(param);
		}
	}
}
