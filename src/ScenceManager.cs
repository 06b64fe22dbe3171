using UnityEngine;

/// <summary>
/// Shows either the city or the world map: the one shown is active, the other not. Their roots
/// are the children "City" and "WorldMap", made blank where the scene lacks them.
/// </summary>
public class ScenceManager : MonoBehaviour
{
	GameObject city;
	GameObject worldMap;

	public GameObject cityScence
	{
		get { return Root(ref city, "City"); }
	}

	public GameObject worldMapScence
	{
		get { return Root(ref worldMap, "WorldMap"); }
	}

	GameObject Root(ref GameObject root, string name)
	{
		if (root == null)
		{
			Transform t = transform.Find(name);
			root = t != null ? t.gameObject : new GameObject(name);
			root.transform.SetParent(transform, false);
		}
		return root;
	}

	/// <summary>Shows the scene of that name ("City" or "WorldMap") and hides the other.</summary>
	public void Change(string name)
	{
		if (name != cityScence.name && name != worldMapScence.name)
		{
			Debug.LogError("ScenceManager.Change: no scene " + name);
			return;
		}
		cityScence.SetActive(name == cityScence.name);
		worldMapScence.SetActive(name == worldMapScence.name);
	}
}
