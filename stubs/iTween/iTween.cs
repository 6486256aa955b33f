// Stand-in for iTween: MoveTo (to a position or along a path), ScaleTo and FadeTo, each a component
// on its target that moves it over game time; loop types, Stop and StopByName.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutCubic, easeInOutElastic }

	public enum LoopType { none, loop, pingPong }

	enum Kind { move, scale, fade }

	Kind kind;
	string tweenName;
	Vector3[] path;
	float[] alphas;
	float time = 1f, delay, elapsed;
	EaseType ease = EaseType.easeOutCubic;
	LoopType loop = LoopType.none;
	int direction = 1;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween t = Add(target, Kind.move, args);
		Vector3[] points = Get<Vector3[]>(args, "path", null);
		if (points == null)
			points = new[] { Get(args, "position", target.transform.position) };
		t.path = new[] { target.transform.position }.Concat(points).ToArray();
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		iTween t = Add(target, Kind.scale, args);
		t.path = new[] { target.transform.localScale, Get(args, "scale", target.transform.localScale) };
	}

	/// <summary>Fades the renderer's alpha to "amount" (or "alpha").</summary>
	public static void FadeTo(GameObject target, Hashtable args)
	{
		iTween t = Add(target, Kind.fade, args);
		Renderer r = target.GetComponent<Renderer>();
		float start = r != null ? r.material.color.a : 1f;
		t.alphas = new[] { start, Get(args, "amount", Get(args, "alpha", start)) };
	}

	/// <summary>Stops every running tween.</summary>
	public static void Stop()
	{
		foreach (iTween t in Running())
			Destroy(t);
	}

	public static void StopByName(string name)
	{
		foreach (iTween t in Running().Where(t => t.tweenName == name))
			Destroy(t);
	}

	static IEnumerable<iTween> Running()
	{
		return Engine.Roots.SelectMany(r => r.GetComponentsInChildren<iTween>(true)).ToArray();
	}

	static iTween Add(GameObject target, Kind kind, Hashtable args)
	{
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.tweenName = Get<string>(args, "name", null);
		t.time = Get(args, "time", 1f);
		t.delay = Get(args, "delay", 0f);
		// iTween falls back to easeOutExpo when no ease type is given. Here the fallback is
		// easeOutCubic, and only three ease types exist.
		t.ease = Get(args, "easetype", EaseType.easeOutCubic);
		t.loop = Get(args, "looptype", LoopType.none);
		return t;
	}

	static T Get<T>(Hashtable args, string key, T fallback)
	{
		foreach (DictionaryEntry e in args)
			if (string.Equals(e.Key as string, key, System.StringComparison.OrdinalIgnoreCase) && e.Value is T)
				return (T)e.Value;
		return fallback;
	}

	void Update()
	{
		if (delay > 0)
		{
			delay -= Time.deltaTime;
			return;
		}
		elapsed += direction * Time.deltaTime;
		bool ended = false;
		if (elapsed >= time || elapsed <= 0)
		{
			if (loop == LoopType.loop)
				elapsed -= time;
			else if (loop == LoopType.pingPong)
			{
				direction = -direction;
				elapsed = elapsed >= time ? 2 * time - elapsed : -elapsed;
			}
			else
			{
				elapsed = time;
				ended = true;
			}
		}
		Apply(Ease(time > 0 ? Mathf.Clamp01(elapsed / time) : 1f));
		if (ended)
			Destroy(this);
	}

	float Ease(float f)
	{
		switch (ease)
		{
			case EaseType.easeOutCubic:
				f = 1f - f;
				return 1f - f * f * f;
			case EaseType.easeInOutElastic:
				if (f <= 0f || f >= 1f)
					return f;
				double p = 0.45;
				double s = p / 4;
				f *= 2f;
				if (f < 1f)
					return (float)(-0.5 * System.Math.Pow(2, 10 * (f - 1)) * System.Math.Sin(((f - 1) - s) * (2 * System.Math.PI) / p));
				return (float)(System.Math.Pow(2, -10 * (f - 1)) * System.Math.Sin(((f - 1) - s) * (2 * System.Math.PI) / p) * 0.5 + 1);
			default:
				return f;
		}
	}

	void Apply(float f)
	{
		if (kind == Kind.fade)
		{
			Renderer r = GetComponent<Renderer>();
			if (r != null)
			{
				Color c = r.material.color;
				c.a = alphas[0] + (alphas[1] - alphas[0]) * f;
				r.material.color = c;
			}
			return;
		}
		// Piecewise along the points: each leg takes an equal share of the time.
		int legs = path.Length - 1;
		float along = f * legs;
		int leg = Mathf.Min((int)along, legs - 1);
		// iTween moves a MoveTo path along a curve through its points. Here each leg is a straight
		// line between two points.
		Vector3 v = Vector3.LerpUnclamped(path[leg], path[leg + 1], along - leg);
		if (kind == Kind.move)
			transform.position = v;
		else
			transform.localScale = v;
	}
}
