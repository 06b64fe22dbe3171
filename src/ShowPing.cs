using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pings the server every loopSec seconds through the Lua function Network.SendPing; when the
/// answer comes, Response times the round trip and shows the state image that matches it
/// (under 100 ms the first, under 300 ms the second, else the last) and hides the others.
/// </summary>
public class ShowPing : MonoBehaviour
{
	public int loopSec = 5;
	public Image[] m_stateImage = new Image[0];

	float sentAt = -1;

	public void Begin()
	{
		CancelInvoke("Ping");
		InvokeRepeating("Ping", 0, loopSec);
	}

	public void Pause()
	{
		CancelInvoke("Ping");
	}

	void Ping()
	{
		sentAt = Time.realtimeSinceStartup;
		LuaFun.Call("Network.SendPing");
	}

	public void Response()
	{
		if (sentAt < 0 || m_stateImage.Length == 0)
		{
			return;
		}
		float ms = (Time.realtimeSinceStartup - sentAt) * 1000;
		int state = Mathf.Min(ms < 100 ? 0 : ms < 300 ? 1 : 2, m_stateImage.Length - 1);
		for (int i = 0; i < m_stateImage.Length; i++)
		{
			m_stateImage[i].gameObject.SetActive(i == state);
		}
		sentAt = -1;
	}
}
