using UnityEngine;

/// <summary>
/// A Character that fights for its legion: it walks to its target until in range (its shape's
/// range, or SetRange), then attacks; each hit kills the target (a ranged unit's hit flies as a
/// Bullet first). attackOnce stops it after one hit.
/// </summary>
public class FightCharacter : Character
{
	public FightLegion legion;
	public bool attackOnce;

	public FightAI currAI { get; private set; }

	float range = -1;
	bool attacking;

	public static new FightCharacter Create(int legionId)
	{
		FightCharacter c = new GameObject("FightCharacter" + legionId).AddComponent<FightCharacter>();
		c.currAI = new FightAI();
		return Setup(c, legionId);
	}

	/// <summary>A fighter that joins the legion as one of its members.</summary>
	public static FightCharacter Create(int legionId, FightLegion legion)
	{
		FightCharacter c = Create(legionId);
		c.legion = legion;
		legion.Add(c);
		return c;
	}

	public float Range
	{
		get { return range >= 0 ? range : currShape.range; }
	}

	public void SetRange(float range)
	{
		this.range = range;
	}

	public void RandomMoveSpeed()
	{
		moveSpeed = currShape.moveSpeed * Random.Range(0.8f, 1.2f);
	}

	public bool IsAlive()
	{
		return !dead;
	}

	public bool IsTargetAlive()
	{
		return currAI.target != null && currAI.target.IsAlive();
	}

	/// <summary>Kills the target, through its legion.</summary>
	public void Kill()
	{
		if (!IsTargetAlive())
		{
			return;
		}
		FightCharacter target = currAI.target;
		if (target.legion == null || !target.legion.Kill(target))
		{
			target.Killed();
		}
	}

	/// <summary>This unit dies.</summary>
	public void Killed()
	{
		currAI.state = FightAI.State.Idle;
		base.Stop();
		Die();
	}

	/// <summary>Dies, then is hidden after a random time of up to a second.</summary>
	public void KilledHideRandom()
	{
		Killed();
		Invoke("HideNow", Random.Range(0f, 1f));
	}

	void HideNow()
	{
		Hide(true);
	}

	/// <summary>Dies blown back a unit from its facing.</summary>
	public void BlowKilled()
	{
		transform.position -= DirectionVector(currDirection);
		Killed();
	}

	public void AttackTo(FightCharacter target)
	{
		currAI.state = FightAI.State.AttackTarget;
		currAI.target = target;
	}

	public void AttackAt(Vector3 pos)
	{
		currAI.state = FightAI.State.AttackPoint;
		currAI.point = pos;
	}

	/// <summary>Attacks the point (a wall) again and again.</summary>
	public void Siege(Vector3 pos)
	{
		currAI.state = FightAI.State.Siege;
		currAI.point = pos;
	}

	public void Victory()
	{
		currAI.state = FightAI.State.Victory;
		base.Stop();
		animator.Play("victory");
	}

	public void Revive()
	{
		dead = false;
		currAI.state = FightAI.State.Idle;
		Show(true);
	}

	public override void Stop()
	{
		currAI.state = FightAI.State.Idle;
		attacking = false;
		base.Stop();
	}

	public override void MoveTo(Vector3 pos)
	{
		if (IsAlive())
		{
			base.MoveTo(pos);
		}
	}

	public override void MoveForward(float speed)
	{
		if (IsAlive())
		{
			base.MoveForward(speed);
		}
	}

	public override void MoveForward(Vector3 p, float speed)
	{
		if (IsAlive())
		{
			base.MoveForward(p, speed);
		}
	}

	public override void MoveBackward(float speed)
	{
		if (IsAlive())
		{
			base.MoveBackward(speed);
		}
	}

	public override void Attack()
	{
		if (IsAlive())
		{
			attacking = true;
			base.Attack();
		}
	}

	/// <summary>The hit on a target still in range: it dies, at once or when the bullet of a ranged unit arrives.</summary>
	public override void OnAttack()
	{
		attacking = false;
		base.OnAttack();
		if (currAI.state == FightAI.State.AttackTarget && IsTargetAlive() && Vector3.Distance(transform.position, currAI.target.transform.position) <= Range)
		{
			if (Range > 2)
			{
				Bullet.Create("bullet/arrow", this, transform.position, currAI.target.transform.position, 1);
			}
			else
			{
				Kill();
			}
		}
		if (attackOnce)
		{
			currAI.state = FightAI.State.Idle;
		}
	}

	public override void OnHide()
	{
		base.OnHide();
		attacking = false;
	}

	protected override void Update()
	{
		base.Update();
		if (dead || attacking || currAI.state == FightAI.State.Idle || currAI.state == FightAI.State.Victory)
		{
			return;
		}
		if (currAI.state == FightAI.State.AttackTarget && !IsTargetAlive())
		{
			currAI.state = FightAI.State.Idle;
			base.Stop();
			if (legion != null)
			{
				legion.TargetLost(this);
			}
			return;
		}
		Vector3 goal = currAI.state == FightAI.State.AttackTarget ? currAI.target.transform.position : currAI.point;
		TurnTo(goal);
		if (Vector3.Distance(transform.position, goal) > Range)
		{
			if (!animator.GetCurrentAnimatorStateInfo(0).IsName("walk"))
			{
				Walk();
			}
			transform.position = Vector3.MoveTowards(transform.position, goal, moveSpeed * Time.deltaTime);
			return;
		}
		Attack();
	}
}
