using UnityEngine;

/// <summary>
/// Shakes target (its own transform by default): after shakeDelay, every shakeRate seconds for
/// shakeTime seconds it moves to a random point within shakeStrength of where it stood, then
/// goes back there.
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
			origin = target.localPosition;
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

	/// <summary>Stops and puts the target back where it stood.</summary>
	public void Stop()
	{
		if (shaking)
		{
			shaking = false;
			target.localPosition = origin;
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
			target.localPosition = origin + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0) * shakeStrength;
		}
	}
}
