using System.Collections;
using UnityEngine;

/// <summary>
/// The city scene: its buildings (under buildingList), its stages and camera. SelectBuilding
/// brings the camera to a building; SnowStart lets snow fall for snowDuration, then stop for
/// snowInterval, again and again. clearOnDisable's children are removed when the city is hidden.
/// </summary>
public class City : MonoBehaviour
{
	/// <summary>How long the camera takes to reach a selected building, in seconds.</summary>
	public const float SelectTime = 0.5f;

	public Transform buildingList;
	public FightStage fightStage;
	public HomeStage homeStage;
	public Camera2D camera;
	public Transform clearOnDisable;
	public Transform outUnlock;
	public GameObject snow;
	public float snowDuration = 10;
	public float snowInterval = 30;

	Coroutine snowing;

	public void SelectBuilding(Transform building)
	{
		if (camera != null && building != null)
		{
			camera.TweenPosToInBound(building.position, SelectTime);
		}
	}

	public void Snow(bool on)
	{
		if (snow != null)
		{
			snow.SetActive(on);
		}
	}

	public void SnowStart()
	{
		if (snowing != null)
		{
			StopCoroutine(snowing);
		}
		snowing = StartCoroutine(SnowCycle());
	}

	IEnumerator SnowCycle()
	{
		while (true)
		{
			Snow(true);
			yield return new WaitForSeconds(snowDuration);
			Snow(false);
			yield return new WaitForSeconds(snowInterval);
		}
	}

	void OnDisable()
	{
		if (clearOnDisable != null)
		{
			foreach (Transform child in clearOnDisable)
			{
				Destroy(child.gameObject);
			}
		}
	}
}
