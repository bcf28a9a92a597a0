/*
 * Stand-in for NGUI's tweens (not NGUI itself): an enabled tween moves its value from `from` to `to` over `duration`
 * seconds of real time (time scale does not stop it), after `delay`, then switches itself off, as NGUI's Once style.
 * PlayForward and PlayReverse set the direction and enable it; ResetToBeginning puts it back at its start.
 */
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1;
	public float delay;

	float factor, direction = 1, waited;
	bool running;

	void Update()
	{
		if (!running)
		{
			running = true;
			waited = 0;
		}
		if (waited < delay)
		{
			waited += Time.unscaledDeltaTime;
			return;
		}
		factor = Mathf.Clamp(factor + direction * (duration > 0 ? Time.unscaledDeltaTime / duration : 1), 0, 1);
		Sample(factor);
		if (direction > 0 ? factor >= 1 : factor <= 0)
			enabled = false;
	}

	void Play(float towards)
	{
		direction = towards;
		running = false;
		enabled = true;
		Update();
	}

	public void PlayForward()
	{
		Play(1);
	}

	public void PlayReverse()
	{
		Play(-1);
	}

	public void ResetToBeginning()
	{
		running = false;
		factor = direction < 0 ? 1 : 0;
		Sample(factor);
	}

	protected abstract void Sample(float f);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float f)
	{
		transform.localPosition = from + (to - from) * f;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;

	protected override void Sample(float f)
	{
		transform.localScale = from + (to - from) * f;
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1, to = 1;

	protected override void Sample(float f)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null)
			widget.alpha = from + (to - from) * f;
	}
}
