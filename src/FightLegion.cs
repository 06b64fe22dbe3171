using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A legion of FightCharacters on one side of a fight. Search gives each member the nearest
/// living enemy of the nearest enemy legion (any legion of another side) as its target; a member
/// whose target dies looks again. Moves go by distance along its facing.
/// </summary>
public class FightLegion : Legion
{
	static readonly List<FightLegion> all = new List<FightLegion>();

	public int side;
	/// <summary>Set when the legion fights on a new stage.</summary>
	public bool fightStage;
	public FightStage fightStageRef;

	bool onlyAlive = true;

	void Awake()
	{
		all.Add(this);
	}

	void OnDestroy()
	{
		all.Remove(this);
	}

	/// <summary>A legion of size fighters of the shape that level names (its full number when size is 0).</summary>
	public static new FightLegion Create(int level, int size)
	{
		FightLegion legion = new GameObject("FightLegion" + level).AddComponent<FightLegion>();
		legion.shapeID = level;
		legion.maxNum = Character.GetShapeNumPerLegion(level);
		legion.Resize(size);
		return legion;
	}

	protected override Character NewMember()
	{
		return FightCharacter.Create(shapeID, this);
	}

	/// <summary>Stands the legion at the map coordinates (x, y).</summary>
	public void Set(int x, int y)
	{
		transform.position = new Vector3(x, y, 0);
	}

	/// <summary>Adds count fighters and stands them in the matrix.</summary>
	public void Fill(int count)
	{
		for (int i = 0; i < count; i++)
		{
			NewMember();
		}
		Sort();
	}

	List<FightCharacter> Alive()
	{
		List<FightCharacter> alive = new List<FightCharacter>();
		foreach (Character c in members)
		{
			FightCharacter f = c as FightCharacter;
			if (f != null && f.IsAlive())
			{
				alive.Add(f);
			}
		}
		return alive;
	}

	public bool IsAlive()
	{
		return Alive().Count > 0;
	}

	public FightCharacter GetNearestFightCharacter(Vector3 p)
	{
		FightCharacter nearest = null;
		foreach (FightCharacter f in Alive())
		{
			if (nearest == null || Vector3.Distance(f.transform.position, p) < Vector3.Distance(nearest.transform.position, p))
			{
				nearest = f;
			}
		}
		return nearest;
	}

	public FightCharacter GetRandomFightCharacter()
	{
		List<FightCharacter> alive = Alive();
		return alive.Count == 0 ? null : alive[Random.Range(0, alive.Count)];
	}

	/// <summary>The centre of the living members, else of the legion.</summary>
	public Vector3 GetPosition()
	{
		List<FightCharacter> alive = Alive();
		if (alive.Count == 0)
		{
			return transform.position;
		}
		Vector3 sum = Vector3.zero;
		foreach (FightCharacter f in alive)
		{
			sum += f.transform.position;
		}
		return sum / alive.Count;
	}

	/// <summary>Kills a living member; the enemy legions hear of it. False if it was not one.</summary>
	public bool Kill(FightCharacter target)
	{
		if (target == null || !members.Contains(target) || !target.IsAlive())
		{
			return false;
		}
		target.Killed();
		foreach (FightLegion enemy in Enemies())
		{
			enemy.OnEnemyDeath(this);
		}
		return true;
	}

	List<FightLegion> Enemies()
	{
		List<FightLegion> enemies = new List<FightLegion>();
		foreach (FightLegion l in all)
		{
			if (l.side != side && l.IsAlive())
			{
				enemies.Add(l);
			}
		}
		return enemies;
	}

	FightLegion NearestEnemy()
	{
		FightLegion nearest = null;
		foreach (FightLegion l in Enemies())
		{
			if (nearest == null || Vector3.Distance(l.GetPosition(), GetPosition()) < Vector3.Distance(nearest.GetPosition(), GetPosition()))
			{
				nearest = l;
			}
		}
		return nearest;
	}

	/// <summary>Each living member takes the nearest living enemy as its target.</summary>
	public void Search()
	{
		foreach (FightCharacter f in Alive())
		{
			TargetLost(f);
		}
	}

	/// <summary>A member's target is gone: with AttackOnlyAlive it takes the nearest living enemy.</summary>
	public void TargetLost(FightCharacter f)
	{
		FightLegion enemy = NearestEnemy();
		if (enemy != null && onlyAlive)
		{
			f.AttackTo(enemy.GetNearestFightCharacter(f.transform.position));
		}
	}

	/// <summary>The members face the nearest enemy legion.</summary>
	public void Watch()
	{
		FightLegion enemy = NearestEnemy();
		if (enemy != null)
		{
			TurnTo(enemy.GetPosition());
		}
	}

	public void Victory()
	{
		foreach (FightCharacter f in Alive())
		{
			f.Victory();
		}
	}

	/// <summary>Members whose target dies look for another living one.</summary>
	public void AttackOnlyAlive()
	{
		onlyAlive = true;
		Search();
	}

	/// <summary>Members attack the targets they have, and stop when those die.</summary>
	public void AttackTarget()
	{
		onlyAlive = false;
		foreach (FightCharacter f in Alive())
		{
			if (f.IsTargetAlive())
			{
				f.AttackTo(f.currAI.target);
			}
		}
	}

	/// <summary>One volley: each member hits its target once.</summary>
	public void AttackOnce()
	{
		foreach (FightCharacter f in Alive())
		{
			f.attackOnce = true;
		}
		Search();
	}

	public void AttackAt(Vector3 p)
	{
		foreach (FightCharacter f in Alive())
		{
			f.AttackAt(p);
		}
	}

	public void Siege(Vector3 p)
	{
		foreach (FightCharacter f in Alive())
		{
			f.Siege(p);
		}
	}

	public void SetMoveSpeed(float s)
	{
		foreach (FightCharacter f in Alive())
		{
			f.SetSpeed(s);
		}
	}

	public void RandomMoveSpeed()
	{
		foreach (FightCharacter f in Alive())
		{
			f.RandomMoveSpeed();
		}
	}

	public void SetRange(float r)
	{
		foreach (FightCharacter f in Alive())
		{
			f.SetRange(r);
		}
	}

	/// <summary>Every member is blown away, each after a random time of up to a second.</summary>
	public void RandomDie()
	{
		foreach (FightCharacter f in Alive())
		{
			f.Invoke("BlowKilled", Random.Range(0f, 1f));
		}
	}

	public void RandomDieNormal()
	{
		foreach (FightCharacter f in Alive())
		{
			f.Invoke("Killed", Random.Range(0f, 1f));
		}
	}

	public void RandomDieRandomHide()
	{
		foreach (FightCharacter f in Alive())
		{
			f.Invoke("KilledHideRandom", Random.Range(0f, 1f));
		}
	}

	/// <summary>The legion walks distance along its facing.</summary>
	public override void MoveForward(float distance)
	{
		MoveTo(transform.position + Character.DirectionVector(direction) * distance);
	}

	/// <summary>The legion steps back distance, still facing forward.</summary>
	public override void MoveBackward(float distance)
	{
		int facing = direction;
		MoveTo(transform.position - Character.DirectionVector(direction) * distance);
		direction = facing;
	}

	/// <summary>An enemy of that legion died: members whose target it was look again.</summary>
	public void OnEnemyDeath(FightLegion l)
	{
		foreach (FightCharacter f in Alive())
		{
			if (!f.IsTargetAlive() && f.currAI.state == FightAI.State.AttackTarget)
			{
				TargetLost(f);
			}
		}
	}
}
