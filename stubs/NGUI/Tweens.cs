// Stand-in for NGUI: the tweens, which move their object over game time and report their end,
// and the spring that pulls an object to a target.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }

	public enum Style { Once, Loop, PingPong }

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;

	float factor;
	int direction = 1;

	/// <summary>Plays from where it stands, forward or back; the tween is enabled until it ends.</summary>
	public void Play(bool forward)
	{
		direction = forward ? 1 : -1;
		enabled = true;
	}

	public void PlayForward() { Play(true); }

	public void ResetToBeginning()
	{
		factor = direction > 0 ? 0f : 1f;
		Sample(factor);
	}

	/// <summary>
	/// This stub always advances on scaled Time.deltaTime and starts at once; NGUI's tweens ignore
	/// time scale by default and can wait a start delay first.
	/// </summary>
	void Update()
	{
		factor += direction * (duration > 0 ? Time.deltaTime / duration : 1f);
		if (style == Style.Loop && factor > 1f)
			factor -= 1f;
		else if (style == Style.PingPong && (factor > 1f || factor < 0f))
		{
			direction = -direction;
			factor = factor > 1f ? 2f - factor : -factor;
		}
		if (style == Style.Once && (factor >= 1f || factor <= 0f))
		{
			factor = Mathf.Clamp01(factor);
			Sample(factor);
			enabled = false;
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
				eventReceiver.SendMessage(callWhenFinished, this);
			return;
		}
		Sample(factor);
	}

	void Sample(float f)
	{
		OnUpdate(Ease(f));
	}

	/// <summary>
	/// Ease-in, ease-out and ease-in-out here are quadratic; NGUI uses sine curves for these, so
	/// in-between values differ, though both run from 0 to 1.
	/// </summary>
	float Ease(float f)
	{
		switch (method)
		{
			case Method.EaseIn: return f * f;
			case Method.EaseOut: return 1f - (1f - f) * (1f - f);
			case Method.EaseInOut: return f < 0.5f ? 2f * f * f : 1f - 2f * (1f - f) * (1f - f);
			case Method.BounceIn: return 1f - Bounce(1f - f);
			case Method.BounceOut: return Bounce(f);
			default: return f;
		}
	}

	static float Bounce(float f)
	{
		if (f < 1f / 2.75f) return 7.5625f * f * f;
		if (f < 2f / 2.75f) { f -= 1.5f / 2.75f; return 7.5625f * f * f + 0.75f; }
		if (f < 2.5f / 2.75f) { f -= 2.25f / 2.75f; return 7.5625f * f * f + 0.9375f; }
		f -= 2.625f / 2.75f;
		return 7.5625f * f * f + 0.984375f;
	}

	protected abstract void OnUpdate(float f);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;
	public bool worldSpace;

	protected override void OnUpdate(float f)
	{
		Vector3 v = from + (to - from) * f;
		if (worldSpace)
			transform.position = v;
		else
			transform.localPosition = v;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float f) { transform.localScale = from + (to - from) * f; }
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float f) { transform.localRotation = Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), f); }
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float f)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null)
			widget.alpha = from + (to - from) * f;
	}
}

public class TweenTransform : UITweener
{
	public Transform from;
	public Transform to;

	protected override void OnUpdate(float f)
	{
		if (from == null || to == null)
			return;
		transform.position = Vector3.Lerp(from.position, to.position, f);
		transform.rotation = Quaternion.Slerp(from.rotation, to.rotation, f);
		transform.localScale = Vector3.Lerp(from.localScale, to.localScale, f);
	}
}

/// <summary>Pulls its object toward target a share of the way each frame, faster with more strength.</summary>
public class SpringPosition : MonoBehaviour
{
	public Vector3 target;
	public float strength = 10f;
	public bool worldSpace;
	/// <summary>
	/// Read nowhere in this stub, which always uses scaled time; in NGUI, setting it makes the
	/// spring run on real time.
	/// </summary>
	public bool ignoreTimeScale;

	public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = go.GetComponent<SpringPosition>() ?? go.AddComponent<SpringPosition>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		Vector3 current = worldSpace ? transform.position : transform.localPosition;
		float share = 1f - (float)Math.Exp(-strength * Time.deltaTime);
		Vector3 next = Vector3.Lerp(current, target, share);
		if (Vector3.Distance(next, target) < 0.001f)
		{
			next = target;
			enabled = false;
		}
		if (worldSpace)
			transform.position = next;
		else
			transform.localPosition = next;
	}
}
