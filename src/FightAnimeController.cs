using UnityEngine;

/// <summary>
/// Drives the animators of the legions shown in a fight: Set gives each the animation to play
/// (its "anime" parameter), and the win animation when the animation is winstate.
/// </summary>
public class FightAnimeController : MonoBehaviour
{
	public int winstate;
	public Animator[] legions = new Animator[0];

	public void Set(int anime)
	{
		foreach (Animator a in legions)
		{
			if (a != null)
			{
				a.SetInteger("anime", anime);
				a.Play(anime == winstate ? "win" : "anime" + anime);
			}
		}
	}
}
