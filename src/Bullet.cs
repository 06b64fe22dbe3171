using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A shot that flies from its start to its end at moveSpeed; on arrival the damage is done (the
/// attacker's target, if still alive, is killed) and the bullet is gone.
/// </summary>
public class Bullet : MonoBehaviour
{
	static readonly List<Bullet> live = new List<Bullet>();

	public float moveSpeed = 10;

	FightCharacter attacker;
	FightCharacter target;
	Vector3 end;
	int damage;

	public static Bullet Create(string bulletPrefab, FightCharacter attacker, Vector3 start, Vector3 end, int damage)
	{
		Bullet bullet = ResourceManager.LoadPrefab(bulletPrefab).AddComponent<Bullet>();
		bullet.attacker = attacker;
		bullet.target = attacker != null && attacker.IsTargetAlive() ? attacker.currAI.target : null;
		bullet.end = end;
		bullet.damage = damage;
		bullet.transform.position = start;
		live.Add(bullet);
		return bullet;
	}

	/// <summary>Removes every bullet in flight.</summary>
	public static void Clear()
	{
		foreach (Bullet b in live.ToArray())
		{
			if (b != null)
			{
				Destroy(b.gameObject);
			}
		}
		live.Clear();
	}

	void Update()
	{
		transform.position = Vector3.MoveTowards(transform.position, end, moveSpeed * Time.deltaTime);
		if (transform.position != end)
		{
			return;
		}
		if (damage > 0 && target != null && target.IsAlive())
		{
			if (target.legion == null || !target.legion.Kill(target))
			{
				target.Killed();
			}
		}
		live.Remove(this);
		Destroy(gameObject);
	}
}
