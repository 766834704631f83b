// Small working replacement of the iTween tween library, written for this project with only what
// the scripts call. Each tween is a component on its object that runs on the engine's frames: it
// waits "delay", then eases the named axes, or the renderer's alpha, to the target over "time".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInBack, easeOutBack, easeOutElastic, easeInBounce }

	string kind;
	EaseType ease;
	float delay, time, elapsed;
	bool running;
	Vector3 from, to;
	readonly bool[] axes = new bool[3];

	/// <summary>Pairs of name and value.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args, false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, "move", args, true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args, false); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args, false); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args, false); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, "fade", args, true); }

	/// <summary>Ends every tween on the object where it stands.</summary>
	public static void Stop(GameObject target)
	{
		foreach (var tween in target.GetComponents<iTween>())
			Destroy(tween);
	}

	/// <summary>
	/// A new tween replaces the object's tween of the same kind. The From forms jump to the given
	/// values now and run back to where the object was.
	/// </summary>
	static void Launch(GameObject target, string kind, Hashtable args, bool backwards)
	{
		foreach (var old in target.GetComponents<iTween>())
			if (old.kind == kind)
				Destroy(old);
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.time = Number(args, "time", 1);
		tween.delay = Number(args, "delay", 0);
		tween.ease = args["easetype"] is EaseType e ? e : EaseType.linear;
		string[] keys = kind != "fade" ? new[] { "x", "y", "z" } : new[] { backwards ? "a" : "alpha" };
		Vector3 current = tween.Get(), given = current;
		for (int i = 0; i < keys.Length; i++)
			if (args.ContainsKey(keys[i]))
			{
				tween.axes[i] = true;
				given[i] = Number(args, keys[i], 0);
			}
		tween.to = backwards ? current : given;
		if (backwards)
			tween.Set(given);
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!running)
		{
			running = true;
			from = Get();
		}
		float done = time > 0 ? Math.Min(1, (elapsed - delay) / time) : 1;
		float k = Ease(ease, done);
		Vector3 v = Get();
		for (int i = 0; i < 3; i++)
			if (axes[i])
				v[i] = done < 1 ? from[i] + (to[i] - from[i]) * k : to[i];
		Set(v);
		if (done >= 1)
			Destroy(this);
	}

	Vector3 Get()
	{
		switch (kind)
		{
			case "move": return transform.position;
			case "scale": return transform.localScale;
			case "rotate": return transform.localRotation.eulerAngles;
			default: return new Vector3(renderer ? renderer.material.color.a : 1, 0, 0);
		}
	}

	void Set(Vector3 v)
	{
		switch (kind)
		{
			case "move": transform.position = v; break;
			case "scale": transform.localScale = v; break;
			case "rotate": transform.localRotation.eulerAngles = v; break;
			default: if (renderer) renderer.material.color.a = v.x; break;
		}
	}

	/// <summary>Maps the share of time gone to the share of the way gone; every curve ends on 1.</summary>
	static float Ease(EaseType type, float t)
	{
		const float back = 1.70158f;
		switch (type)
		{
			case EaseType.spring: return 1 - (float)(Math.Cos(t * Math.PI * 2.5) * Math.Exp(-6 * t));
			case EaseType.easeInBack: return t * t * ((back + 1) * t - back);
			case EaseType.easeOutBack: t -= 1; return 1 + t * t * ((back + 1) * t + back);
			case EaseType.easeOutElastic: return (float)(1 - Math.Cos(t * Math.PI * 6) * Math.Pow(2, -10 * t));
			case EaseType.easeInBounce: return (float)(Math.Abs(Math.Cos((1 - t) * Math.PI * 2.5)) * t * t);
			default: return t;
		}
	}
}
