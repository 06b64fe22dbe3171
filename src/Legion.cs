using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A group of Characters of one shape standing in a matrix: cols x rows (overrideMatrix, else as
/// square as the count allows), spaced by MatrixSize[shapeID] (overrideMatrixSize, else 1). Its
/// moves, turns and actions go to every member.
/// </summary>
public class Legion : MonoBehaviour
{
	/// <summary>The spacing of a legion's matrix, by shape id.</summary>
	public static float[] MatrixSize = { 1, 1, 1, 1, 1 };

	public bool sortOnStart;
	public Vector2 overrideMatrixSize;
	public Vector2 overrideMatrix;
	public int defaultDirection;

	public int shapeID { get; protected set; }
	public int maxNum { get; protected set; }
	public int direction { get; protected set; }

	protected readonly List<Character> members = new List<Character>();
	int arrived;
	int walking;
	Vector3 target;

	public int Count
	{
		get { return members.Count; }
	}

	void Start()
	{
		if (sortOnStart)
		{
			Sort();
		}
	}

	/// <summary>A legion of count characters of the shape (its full number when count is 0).</summary>
	public static Legion Create(int shapeId, int count)
	{
		Legion legion = new GameObject("Legion" + shapeId).AddComponent<Legion>();
		legion.Set(shapeId);
		legion.Resize(count);
		return legion;
	}

	/// <summary>Fills the legion anew with its full number of characters of the shape.</summary>
	public void Set(int id)
	{
		shapeID = id;
		maxNum = Character.GetShapeNumPerLegion(id);
		Resize(maxNum);
	}

	protected void Resize(int count)
	{
		Clear();
		for (int i = 0; i < (count > 0 ? count : maxNum); i++)
		{
			NewMember();
		}
		Sort();
	}

	/// <summary>A new member, added to the legion.</summary>
	protected virtual Character NewMember()
	{
		return Add(Character.Create(shapeID));
	}

	internal Character Add(Character c)
	{
		c.transform.SetParent(transform, false);
		c.onMoveEnd = OnMoveEnd;
		c.TurnTo(defaultDirection);
		members.Add(c);
		return c;
	}

	protected void Clear()
	{
		foreach (Character c in members)
		{
			Destroy(c.gameObject);
		}
		members.Clear();
	}

	Vector2 Spacing()
	{
		if (overrideMatrixSize != Vector2.zero)
		{
			return overrideMatrixSize;
		}
		float size = shapeID >= 0 && shapeID < MatrixSize.Length ? MatrixSize[shapeID] : 1;
		return new Vector2(size, size);
	}

	/// <summary>The place of member i in the matrix, around the legion's centre.</summary>
	public Vector3 MatrixPosition(int i)
	{
		int n = Mathf.Max(Count, 1);
		int cols = overrideMatrix.x > 0 ? (int)overrideMatrix.x : Mathf.CeilToInt(Mathf.Sqrt(n));
		int rows = overrideMatrix.y > 0 ? (int)overrideMatrix.y : Mathf.CeilToInt((float)n / cols);
		Vector2 s = Spacing();
		return new Vector3((i % cols - (cols - 1) / 2f) * s.x, ((rows - 1) / 2f - i / cols) * s.y, 0);
	}

	public void Sort()
	{
		for (int i = 0; i < members.Count; i++)
		{
			members[i].transform.localPosition = MatrixPosition(i);
		}
	}

	/// <summary>Stands the matrix around a point.</summary>
	public void Sort(Vector3 center)
	{
		transform.position = center;
		Sort();
	}

	public void SortLine(Vector3 start)
	{
		SortLine(start, Spacing().x);
	}

	/// <summary>Stands the members in a line from start, space apart.</summary>
	public void SortLine(Vector3 start, float space)
	{
		for (int i = 0; i < members.Count; i++)
		{
			members[i].transform.position = start + new Vector3(i * space, 0, 0);
		}
	}

	public void TurnTo(int dir)
	{
		direction = (dir % 8 + 8) % 8;
		foreach (Character c in members)
		{
			c.TurnTo(direction);
		}
	}

	public void TurnTo(Vector3 p)
	{
		TurnTo(Character.DirectionTo(transform.position, p));
	}

	public void SetScale(float s)
	{
		transform.localScale = Vector3.one * s;
	}

	/// <summary>The whole matrix walks so that its centre comes to p.</summary>
	public virtual void MoveTo(Vector3 p)
	{
		arrived = 0;
		target = p;
		direction = Character.DirectionTo(transform.position, p);
		walking = 0;
		for (int i = 0; i < members.Count; i++)
		{
			members[i].MoveTo(p + Vector3.Scale(transform.lossyScale, MatrixPosition(i)));
			walking += members[i].IsMoving() ? 1 : 0;
		}
	}

	public virtual void MoveForward(float speed)
	{
		foreach (Character c in members)
		{
			c.MoveForward(speed);
		}
	}

	/// <summary>The whole matrix walks to p, as MoveTo does, at that speed.</summary>
	public void MoveForward(Vector3 p, float speed)
	{
		foreach (Character c in members)
		{
			c.SetSpeed(speed);
		}
		MoveTo(p);
	}

	public virtual void MoveBackward(float speed)
	{
		foreach (Character c in members)
		{
			c.MoveBackward(speed);
		}
	}

	/// <summary>A member has arrived; when all have, the legion stands at its new place.</summary>
	public void OnMoveEnd(Character c)
	{
		if (++arrived < walking)
		{
			return;
		}
		Sort(target);
		TurnTo(direction);
	}

	public void Attack()
	{
		foreach (Character c in members)
		{
			c.Attack();
		}
	}

	public void Stop()
	{
		foreach (Character c in members)
		{
			c.Stop();
		}
	}

	public void Walk()
	{
		foreach (Character c in members)
		{
			c.Walk();
		}
	}

	public void Die()
	{
		foreach (Character c in members)
		{
			c.Die();
		}
	}

	public void Hide()
	{
		Hide(false);
	}

	public void Hide(bool immediately)
	{
		foreach (Character c in members)
		{
			c.Hide(immediately);
		}
	}

	public void Show()
	{
		foreach (Character c in members)
		{
			c.Show();
		}
	}

	/// <summary>Shows the members after delay seconds.</summary>
	public void Show(float delay)
	{
		Invoke("Show", delay);
	}
}
