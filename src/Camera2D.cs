using UnityEngine;

/// <summary>
/// The map camera (orthographic): it follows charControl, moves and zooms at once or tweened
/// (linearly over a time), keeps its view inside the map (mapSize centred on the origin, widened
/// by mapExpand: left, right, top, bottom) when asked, shakes, blurs, and keeps subCamera in step.
/// Zooms stay within zoomInLimit and zoomOutLimit when they are set.
/// </summary>
public class Camera2D : MonoBehaviour
{
	/// <summary>How long the tweens back to the defaults take, in seconds.</summary>
	public const float BackTime = 0.5f;

	public Character charControl;
	public Camera subCamera;
	public ScreenBlur blur;
	public bool enableTouchEffect = true;
	public float moveDecay = 0.9f;
	public float zoomInLimit;
	public float zoomOutLimit;
	public float zoomSpeed = 1;
	public float zoomRestrict;
	public float zoomOffsetSpeed = 1;
	public Vector2 mapSize;
	public Vector4 mapExpand;
	public float defaultSize = 5;
	public Vector2 defaultPos;

	Vector3 posFrom, posTo;
	float posTime, posElapsed = -1;
	float sizeFrom, sizeTo;
	float sizeTime, sizeElapsed = -1;

	public Camera camera
	{
		get
		{
			Camera c = GetComponent<Camera>();
			return c != null ? c : gameObject.AddComponent<Camera>();
		}
	}

	public Vector3 position
	{
		get { return transform.position; }
		set { transform.position = value; }
	}

	/// <summary>The point nearest to p at which the view stays inside the map.</summary>
	public Vector3 InBound(Vector3 p)
	{
		if (mapSize == Vector2.zero)
		{
			return p;
		}
		float halfH = camera.orthographicSize;
		float halfW = halfH * Screen.width / Screen.height;
		return new Vector3(
			Clamp(p.x, -mapSize.x / 2 - mapExpand.x + halfW, mapSize.x / 2 + mapExpand.y - halfW),
			Clamp(p.y, -mapSize.y / 2 - mapExpand.w + halfH, mapSize.y / 2 + mapExpand.z - halfH),
			p.z);
	}

	static float Clamp(float v, float min, float max)
	{
		return min > max ? (min + max) / 2 : Mathf.Clamp(v, min, max);
	}

	float ZoomLimited(float size)
	{
		if (zoomInLimit > 0)
		{
			size = Mathf.Max(size, zoomInLimit);
		}
		if (zoomOutLimit > 0)
		{
			size = Mathf.Min(size, zoomOutLimit);
		}
		return size;
	}

	/// <summary>Jumps to pos (its z kept) at once.</summary>
	public void MoveTo(Vector3 pos)
	{
		TweenStop();
		position = new Vector3(pos.x, pos.y, position.z);
	}

	public void TweenPosTo(Vector3 target, float time)
	{
		posFrom = position;
		posTo = new Vector3(target.x, target.y, position.z);
		posTime = time;
		posElapsed = 0;
	}

	public void TweenPosBy(Vector3 offset, float time)
	{
		TweenPosTo(position + offset, time);
	}

	public void TweenPosToInBound(Vector3 target, float time)
	{
		TweenPosTo(InBound(target), time);
	}

	/// <summary>Tweens to the target kept inside the map at that speed; gives the time it takes.</summary>
	public float TweenPosToInBoundAtSpeed(Vector3 target, float speed)
	{
		Vector3 goal = InBound(new Vector3(target.x, target.y, position.z));
		float time = speed > 0 ? Vector3.Distance(position, goal) / speed : 0;
		TweenPosTo(goal, time);
		return time;
	}

	public void TweenSizeTo(float size, float time)
	{
		sizeFrom = camera.orthographicSize;
		sizeTo = ZoomLimited(size);
		sizeTime = time;
		sizeElapsed = 0;
	}

	public void TweenSizeBack()
	{
		TweenSizeTo(defaultSize, BackTime);
	}

	public void RecoverDefalutSize()
	{
		sizeElapsed = -1;
		camera.orthographicSize = defaultSize;
	}

	public void TweenAllBack()
	{
		TweenPosTo(defaultPos, BackTime);
		TweenSizeBack();
	}

	public void TweenStop()
	{
		posElapsed = -1;
		sizeElapsed = -1;
	}

	public void Shake(float strength, float rate, float time)
	{
		global::Shake shake = GetComponent<global::Shake>();
		if (shake == null)
		{
			shake = gameObject.AddComponent<global::Shake>();
		}
		shake.Play(strength, rate, time);
	}

	/// <summary>Switches the blur effect on or off.</summary>
	public void Blur(bool on)
	{
		if (blur == null)
		{
			blur = GetComponent<ScreenBlur>();
		}
		if (blur == null)
		{
			blur = gameObject.AddComponent<ScreenBlur>();
		}
		blur.enabled = on;
	}

	void Update()
	{
		if (posElapsed >= 0)
		{
			posElapsed += Time.deltaTime;
			float t = posTime <= 0 ? 1 : Mathf.Clamp01(posElapsed / posTime);
			position = Vector3.Lerp(posFrom, posTo, t);
			posElapsed = t >= 1 ? -1 : posElapsed;
		}
		else if (charControl != null)
		{
			Vector3 c = charControl.transform.position;
			position = InBound(new Vector3(c.x, c.y, position.z));
		}
		if (sizeElapsed >= 0)
		{
			sizeElapsed += Time.deltaTime;
			float t = sizeTime <= 0 ? 1 : Mathf.Clamp01(sizeElapsed / sizeTime);
			camera.orthographicSize = Mathf.Lerp(sizeFrom, sizeTo, t);
			sizeElapsed = t >= 1 ? -1 : sizeElapsed;
		}
	}

	void LateUpdate()
	{
		if (subCamera != null)
		{
			subCamera.transform.position = transform.position;
			subCamera.orthographicSize = camera.orthographicSize;
		}
	}
}
