using UnityEngine;

/// <summary>
/// What a FightCharacter is doing in a fight: its state, its target and the point it attacks.
/// </summary>
public class FightAI
{
	public enum State
	{
		Idle, AttackTarget, AttackPoint, Siege, Victory
	}

	public State state;
	public FightCharacter target;
	public Vector3 point;
}
