// Stand-in for the iTween plug-in: each tween is a component on the object it moves, turns,
// scales or shakes, updated every frame. One linear curve serves every ease type; a tween ends
// exactly on its target.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutSine,
		easeInBounce,
		easeOutBounce,
		easeInElastic,
		easeOutElastic
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	/// <summary>
	/// The fixed seed makes shakes repeat the same offsets on every run, unlike iTween, which draws
	/// them from Unity's Random.
	/// </summary>
	private static readonly System.Random shake = new System.Random(1);

	private string kind;
	private Hashtable args;
	private bool paused, begun, forward = true;
	private int frames, delayFrames;
	private float time;
	private LoopType loopType;
	private Vector3 from, to;
	private Vector3[] path;

	/// <summary>Pairs of key and value; keys are kept in lower case, so they are read case-blind.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	/// <summary>Puts the object at the given values at once and moves it back to where it was.</summary>
	public static void MoveFrom(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, "move", args);
		tween.begun = true;
		tween.to = target.transform.position;
		tween.from = tween.Target(tween.to);
		tween.time = tween.Duration();
		target.transform.position = tween.from;
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, "rotate", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args);
	}

	public static void ShakeScale(GameObject target, Hashtable args)
	{
		Launch(target, "shake", args);
	}

	public static void Pause(GameObject target)
	{
		foreach (iTween tween in target.GetAll<iTween>())
		{
			tween.paused = true;
		}
	}

	public static void Resume(GameObject target)
	{
		foreach (iTween tween in target.GetAll<iTween>())
		{
			tween.paused = false;
		}
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetAll<iTween>())
		{
			target.RemoveNow(tween);
		}
	}

	/// <summary>A new tween of a kind replaces the one of that kind running on the object.</summary>
	private static iTween Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween running in target.GetAll<iTween>())
		{
			if (running.kind == kind)
			{
				target.RemoveNow(running);
			}
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delayFrames = args.ContainsKey("delay") ? (int)Math.Round(Number("delay", args) * 60f) : 0;
		tween.loopType = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		return tween;
	}

	private static float Number(string key, Hashtable args)
	{
		return Convert.ToSingle(args[key]);
	}

	private Vector3 Value
	{
		get
		{
			switch (kind)
			{
				case "move": return transform.position;
				case "rotate": return transform.rotation.eulerAngles;
				default: return transform.localScale;
			}
		}
		set
		{
			switch (kind)
			{
				case "move": transform.position = value; break;
				case "rotate": transform.rotation = Quaternion.Euler(value.x, value.y, value.z); break;
				default: transform.localScale = value; break;
			}
		}
	}

	/// <summary>The values given by x, y, z, position or scale, over the start for what is not given.</summary>
	private Vector3 Target(Vector3 start)
	{
		if (kind == "shake")
		{
			start = Vector3.zero;
		}
		foreach (string key in new[] { "position", "scale" })
		{
			if (args.ContainsKey(key))
			{
				start = (Vector3)args[key];
			}
		}
		return new Vector3(args.ContainsKey("x") ? Number("x", args) : start.x,
		                   args.ContainsKey("y") ? Number("y", args) : start.y,
		                   args.ContainsKey("z") ? Number("z", args) : start.z);
	}

	private float Duration()
	{
		if (!args.ContainsKey("speed"))
		{
			return args.ContainsKey("time") ? Number("time", args) : 1f;
		}
		Vector3[] points = path ?? new[] { from, to };
		float distance = 0f;
		for (int i = 0; i + 1 < points.Length; i++)
		{
			distance += (points[i + 1] - points[i]).magnitude;
		}
		return distance / Number("speed", args);
	}

	private void Begin()
	{
		begun = true;
		from = Value;
		List<Vector3> points = new List<Vector3> { from };
		if (args.ContainsKey("path"))
		{
			points.AddRange((Vector3[])args["path"]);
		}
		else if (kind != "shake")
		{
			points.Add(Target(from));
		}
		path = points.ToArray();
		to = path[path.Length - 1];
		time = Duration();
	}

	private Vector3 At(float t)
	{
		if (kind == "shake")
		{
			Vector3 amount = Target(from) * (1f - t);
			return from + new Vector3(amount.x * (float)(shake.NextDouble() * 2 - 1), amount.y * (float)(shake.NextDouble() * 2 - 1), amount.z * (float)(shake.NextDouble() * 2 - 1));
		}
		if (path == null)
		{
			return Vector3.Lerp(from, to, t);
		}
		if (path.Length == 1 || t >= 1f)
		{
			return path[path.Length - 1];
		}
		// Each leg of the path gets an equal share of t, whatever its length, and runs in a
		// straight line, unlike iTween, which moves along a curved spline through the points.
		float span = t * (path.Length - 1);
		int leg = (int)span;
		return Vector3.Lerp(path[leg], path[leg + 1], span - leg);
	}

	private void Update()
	{
		if (paused)
		{
			return;
		}
		if (!begun)
		{
			if (delayFrames-- > 0)
			{
				return;
			}
			Begin();
		}
		frames++;
		float t = time <= 0f ? 1f : Math.Min(1f, frames * Time.deltaTime / time);
		if (t > 0.99999f)
		{
			t = 1f;
		}
		Value = At(forward ? t : 1f - t);
		if (t < 1f)
		{
			return;
		}
		frames = 0;
		if (loopType == LoopType.pingPong)
		{
			forward = !forward;
		}
		else if (loopType == LoopType.none)
		{
			gameObject.RemoveNow(this);
			if (args.ContainsKey("oncomplete"))
			{
				GameObject target = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
				target.SendMessage((string)args["oncomplete"]);
			}
		}
	}
}
