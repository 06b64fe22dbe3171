using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// A unit on the map: its shape (data from data/shape.txt), its position and facing (eight
/// directions, 0 to the right, counting anticlockwise), its moves over frames at moveSpeed, and
/// its actions, played as Animator states. An action that ends raises its callback: OnAttack at
/// the hit, OnDie, OnSP1/OnSP2 (then onSP1End/onSP2End), OnShow and OnHide.
/// </summary>
public class Character : MonoBehaviour
{
	public delegate void OnEvent(Character c);

	/// <summary>A shape: the kind of unit, how many fill a legion, its speed and its reach.</summary>
	public class Shape
	{
		public int id;
		public string name;
		public int numPerLegion;
		public float moveSpeed;
		public float range;
	}

	/// <summary>How long the actions last, in seconds.</summary>
	public const float ActionTime = 0.5f;

	static Dictionary<int, Shape> shapes;

	public OnEvent onMoveEnd;
	public OnEvent onSP1End;
	public OnEvent onSP2End;
	public int shapeID;
	public float moveSpeed = 1;
	public int defalutDirction;
	public int defalutAction;
	public bool hideOnDeath;
	public bool disableOnHide;

	public int targetDirection { get; private set; }
	public Shape currShape { get; private set; }
	public int currDirection { get; private set; }

	protected bool dead;
	float walkAnimeSpeed = 1;
	bool moving;
	Vector3 moveTarget;
	Vector3 moveVelocity;

	public Animator animator
	{
		get
		{
			Animator a = GetComponent<Animator>();
			return a != null ? a : gameObject.AddComponent<Animator>();
		}
	}

	static Dictionary<int, Shape> Shapes()
	{
		if (shapes == null)
		{
			shapes = new Dictionary<int, Shape>();
			TableUtil table = new TableUtil();
			table.OpenFromTXT(Path.Combine(System.AppContext.BaseDirectory, "data", "shape.txt"));
			for (int i = 0; i < table.GetRecordsNum(); i++)
			{
				Shape s = new Shape();
				s.id = Utils.Int(table.GetValue(i, 0));
				s.name = table.GetValue(i, 1);
				s.numPerLegion = Utils.Int(table.GetValue(i, 2));
				s.moveSpeed = Utils.Float(table.GetValue(i, 3));
				s.range = Utils.Float(table.GetValue(i, 4));
				shapes[s.id] = s;
			}
		}
		return shapes;
	}

	public static Shape GetShape(int id)
	{
		Shape s;
		return Shapes().TryGetValue(id, out s) ? s : null;
	}

	public static int GetShapeNumPerLegion(int id)
	{
		Shape s = GetShape(id);
		return s == null ? 1 : s.numPerLegion;
	}

	/// <summary>Forgets the shapes read, so that they are read again.</summary>
	public static void ClearStatic()
	{
		shapes = null;
	}

	public static Character Create(int shapeId)
	{
		return Setup(new GameObject("Character" + shapeId).AddComponent<Character>(), shapeId);
	}

	protected static T Setup<T>(T c, int shapeId) where T : Character
	{
		c.SetShape(shapeId);
		c.TurnTo(c.defalutDirction);
		c.Idle();
		return c;
	}

	public void SetShape(int id)
	{
		shapeID = id;
		currShape = GetShape(id) ?? new Shape { id = id, name = "shape" + id, numPerLegion = 1, moveSpeed = 1, range = 1 };
		moveSpeed = currShape.moveSpeed;
	}

	public void SetPosition(Vector3 p)
	{
		transform.position = p;
	}

	public void SetSpeed(float s)
	{
		moveSpeed = s;
	}

	public void SetWalkAnimeSpeed(float s)
	{
		walkAnimeSpeed = s;
		if (animator.GetCurrentAnimatorStateInfo(0).IsName("walk"))
		{
			animator.speed = s;
		}
	}

	public static Vector3 DirectionVector(int direction)
	{
		float angle = direction * 45 * Mathf.Deg2Rad;
		return new Vector3(Mathf.Cos(angle), Mathf.Sin(angle), 0);
	}

	public static int DirectionTo(Vector3 from, Vector3 to)
	{
		Vector3 d = to - from;
		int dir = Mathf.RoundToInt(Mathf.Atan2(d.y, d.x) * Mathf.Rad2Deg / 45);
		return (dir % 8 + 8) % 8;
	}

	public void TurnTo(int direction)
	{
		targetDirection = currDirection = (direction % 8 + 8) % 8;
		animator.SetInteger("direction", currDirection);
	}

	public void TurnTo(Vector3 p)
	{
		TurnTo(DirectionTo(transform.position, p));
	}

	/// <summary>Walks to p; onMoveEnd is raised on arrival.</summary>
	public virtual void MoveTo(Vector3 p)
	{
		moveTarget = p;
		moveVelocity = Vector3.zero;
		moving = true;
		TurnTo(p);
		Walk();
	}

	/// <summary>Walks on in its facing at that speed until stopped.</summary>
	public virtual void MoveForward(float speed)
	{
		moveVelocity = DirectionVector(currDirection) * speed;
		moving = true;
		Walk();
	}

	/// <summary>Walks to p at that speed.</summary>
	public virtual void MoveForward(Vector3 p, float speed)
	{
		moveSpeed = speed;
		MoveTo(p);
	}

	/// <summary>Steps back, still facing forward, at that speed until stopped.</summary>
	public virtual void MoveBackward(float speed)
	{
		moveVelocity = -DirectionVector(currDirection) * speed;
		moving = true;
		Walk();
	}

	public bool IsMoving()
	{
		return moving;
	}

	public virtual void Stop()
	{
		moving = false;
		if (!dead)
		{
			Idle();
		}
	}

	protected virtual void Update()
	{
		if (!moving)
		{
			return;
		}
		if (moveVelocity != Vector3.zero)
		{
			transform.position += moveVelocity * Time.deltaTime;
			return;
		}
		transform.position = Vector3.MoveTowards(transform.position, moveTarget, moveSpeed * Time.deltaTime);
		if (transform.position == moveTarget)
		{
			transform.position = moveTarget;
			Stop();
			if (onMoveEnd != null)
			{
				onMoveEnd(this);
			}
		}
	}

	static readonly string[] endings = { "OnAttack", "OnDie", "OnSP1", "OnSP2", "OnShow", "OnHide" };

	void Act(string state, string then)
	{
		foreach (string ending in endings)
		{
			CancelInvoke(ending);
		}
		animator.speed = 1;
		animator.Play(state);
		if (then != null)
		{
			Invoke(then, ActionTime);
		}
	}

	public void Walk()
	{
		Act("walk", null);
		animator.speed = walkAnimeSpeed;
	}

	public virtual void Attack()
	{
		Act("attack", "OnAttack");
	}

	public void Idle()
	{
		Act("idle", null);
	}

	public void Die()
	{
		moving = false;
		dead = true;
		Act("die", "OnDie");
	}

	public void SP1()
	{
		Act("sp1", "OnSP1");
	}

	public void SP2()
	{
		Act("sp2", "OnSP2");
	}

	public void Hide()
	{
		Hide(false);
	}

	/// <summary>Hides after the hide animation, or at once.</summary>
	public void Hide(bool immediately)
	{
		if (immediately)
		{
			OnHide();
		}
		else
		{
			Act("hide", "OnHide");
		}
	}

	public void Show()
	{
		Show(false);
	}

	/// <summary>Shows with the show animation, or at once.</summary>
	public void Show(bool immediately)
	{
		gameObject.SetActive(true);
		if (immediately)
		{
			OnShow();
		}
		else
		{
			Act("show", "OnShow");
		}
	}

	/// <summary>The hit of an attack.</summary>
	public virtual void OnAttack()
	{
		Idle();
	}

	public void OnDie()
	{
		if (hideOnDeath)
		{
			Hide();
		}
	}

	public void OnSP1()
	{
		Idle();
		if (onSP1End != null)
		{
			onSP1End(this);
		}
	}

	public void OnSP2()
	{
		Idle();
		if (onSP2End != null)
		{
			onSP2End(this);
		}
	}

	public void OnShow()
	{
		Idle();
	}

	public virtual void OnHide()
	{
		animator.Play("hidden");
		if (disableOnHide)
		{
			gameObject.SetActive(false);
		}
	}
}
