using UnityEngine;

/// <summary>
/// Shakes target (its own transform by default): after shakeDelay, every shakeRate seconds for
/// shakeTime seconds it moves to a random point within shakeStrength of where it stands, then
/// goes back there; a move made meanwhile by another script is kept.
/// </summary>
public class Shake : MonoBehaviour
{
	public Transform target;
	public bool playOnEnable;
	public float shakeDelay;
	public float shakeStrength = 0.2f;
	public float shakeRate = 0.05f;
	public float shakeTime = 0.5f;

	bool shaking;
	Vector3 origin;
	Vector3 shaken;
	float elapsed;
	float step;

	void OnEnable()
	{
		if (playOnEnable)
		{
			Play();
		}
	}

	public void Play()
	{
		if (target == null)
		{
			target = transform;
		}
		if (!shaking)
		{
			origin = shaken = target.localPosition;
		}
		shaking = true;
		elapsed = -shakeDelay;
		step = 0;
	}

	public void Play(float strength, float rate, float time)
	{
		shakeStrength = strength;
		shakeRate = rate;
		shakeTime = time;
		Play();
	}

	/// <summary>Stops and puts the target back where it stands.</summary>
	public void Stop()
	{
		if (shaking)
		{
			shaking = false;
			Follow();
			target.localPosition = origin;
		}
	}

	/// <summary>Where the target stands: where another script moved it since the last shake.</summary>
	void Follow()
	{
		if (target.localPosition != shaken)
		{
			origin = target.localPosition;
		}
	}

	void LateUpdate()
	{
		if (!shaking)
		{
			return;
		}
		elapsed += Time.deltaTime;
		if (elapsed < 0)
		{
			return;
		}
		if (elapsed >= shakeTime)
		{
			Stop();
			return;
		}
		step -= Time.deltaTime;
		if (step <= 0)
		{
			step = shakeRate;
			Follow();
			target.localPosition = shaken = origin + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0) * shakeStrength;
		}
	}
}
