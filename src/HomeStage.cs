using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The troops shown at home, as legions standing at its places (the children "place0",
/// "place1" ..., else a row PlaceSpace apart): place i holds a legion of up to MATRIXNUM[i]
/// characters, the infantry first, then the cavalry. Refresh builds them one after another, one
/// every LegionLoadInterval seconds.
/// </summary>
public class HomeStage : MonoBehaviour
{
	public const int InfantryShape = 1;
	public const int CavalryShape = 3;
	public const float PlaceSpace = 4;

	public int[] MATRIXNUM = { 9, 9, 9, 4, 4 };
	public static float LegionLoadInterval = 0.2f;

	int infantry;
	int cavalry;
	bool shown = true;
	readonly List<Legion> legions = new List<Legion>();
	Coroutine loading;

	/// <summary>Sets how many infantry and cavalry are at home, shown at once when refresh is set.</summary>
	public void SetTroop(int infantry, int cavalry, bool refresh)
	{
		this.infantry = infantry;
		this.cavalry = cavalry;
		if (refresh)
		{
			Refresh();
		}
	}

	public void Refresh()
	{
		if (loading != null)
		{
			StopCoroutine(loading);
		}
		foreach (Legion l in legions)
		{
			if (l != null)
			{
				Destroy(l.gameObject);
			}
		}
		legions.Clear();
		loading = StartCoroutine(Load());
	}

	IEnumerator Load()
	{
		int leftInfantry = infantry;
		int leftCavalry = cavalry;
		for (int i = 0; i < MATRIXNUM.Length && leftInfantry + leftCavalry > 0; i++)
		{
			int shape = leftInfantry > 0 ? InfantryShape : CavalryShape;
			int count = Mathf.Min(shape == InfantryShape ? leftInfantry : leftCavalry, MATRIXNUM[i]);
			if (shape == InfantryShape)
			{
				leftInfantry -= count;
			}
			else
			{
				leftCavalry -= count;
			}
			Legion legion = Legion.Create(shape, count);
			legion.transform.SetParent(transform, false);
			Transform place = transform.Find("place" + i);
			legion.transform.localPosition = place != null ? place.localPosition : new Vector3(i * PlaceSpace, 0, 0);
			legion.gameObject.SetActive(shown);
			legions.Add(legion);
			yield return new WaitForSeconds(LegionLoadInterval);
		}
		loading = null;
	}

	public void ShowAll(bool show)
	{
		shown = show;
		foreach (Legion l in legions)
		{
			if (l != null)
			{
				l.gameObject.SetActive(show);
			}
		}
	}
}
