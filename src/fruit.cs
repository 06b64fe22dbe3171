/// <summary>
/// Where the game keeps its running GameManager; GameManager.Awake sets it.
/// </summary>
public static class fruit
{
	public static GameManager gameManager;
}
