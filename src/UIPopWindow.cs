using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pops items made from its template (its first child, kept hidden): the newest at the bottom,
/// the others pushed up by space, each removed after lifeTime seconds.
/// </summary>
public class UIPopWindow : MonoBehaviour
{
	public UIMod uiMod;
	public int controlID;
	public float lifeTime = 2;
	public float space = 40;

	readonly List<Transform> items = new List<Transform>();
	GameObject template;

	public int currCount
	{
		get
		{
			items.RemoveAll(delegate(Transform t) { return t == null; });
			return items.Count;
		}
	}

	public Transform Pop()
	{
		if (template == null)
		{
			template = transform.childCount > 0 ? transform.GetChild(0).gameObject : new GameObject("item");
			template.transform.SetParent(transform, false);
			template.SetActive(false);
		}
		GameObject item = Instantiate(template, transform);
		item.SetActive(true);
		int count = currCount;
		for (int i = 0; i < count; i++)
		{
			items[i].localPosition = new Vector3(0, (count - i) * space, 0);
		}
		item.transform.localPosition = Vector3.zero;
		items.Add(item.transform);
		Destroy(item, lifeTime);
		return item.transform;
	}
}
