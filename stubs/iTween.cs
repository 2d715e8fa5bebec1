// A small working replacement for the iTween tween library, written from this game's calls (not iTween's code).
// Each call adds a tween to its object that runs "time" seconds (default 1) after "delay" (default 0), moving
// linearly whatever the ease type; loop type pingPong goes back and forth until the object is gone; at its end
// a tween sends "oncomplete" to "oncompletetarget" (default: its own object).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType
	{
		none,
		pingPong
	}

	public enum EaseType
	{
		linear,
		easeInOutBounce
	}

	static readonly System.Random random = new System.Random ();
	string kind;
	Hashtable args;
	Vector3 from, to;
	float elapsed;
	bool begun;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Add (target, "move", args);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Add (target, "rotate", args);
	}

	public static void FadeTo (GameObject target, Hashtable args)
	{
		Add (target, "fade", args);
	}

	public static void ShakePosition (GameObject target, Hashtable args)
	{
		Add (target, "shakeposition", args);
	}

	public static void ShakeRotation (GameObject target, Hashtable args)
	{
		Add (target, "shakerotation", args);
	}

	static void Add (GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
	}

	float Number (string key, float value)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : value;
	}

	// What the tween changes: position, Euler angles, or the material's alpha (in x).
	Vector3 Value
	{
		get
		{
			if (kind == "fade")
				return new Vector3 (renderer.material.color.a, 0, 0);
			return kind == "move" || kind == "shakeposition" ? transform.position : transform.eulerAngles;
		}
		set
		{
			if (kind == "fade")
				renderer.material.color.a = value.x;
			else if (kind == "move" || kind == "shakeposition")
				transform.position = value;
			else
				transform.eulerAngles = value;
		}
	}

	Vector3 Target ()
	{
		if (kind == "move")
			return new Vector3 (Number ("x", from.x), Number ("y", from.y), Number ("z", from.z));
		if (kind == "fade")
			return new Vector3 (Number ("alpha", 0), 0, 0);
		if (kind == "rotate")
			return (Vector3)args ["rotation"];
		return new Vector3 (Number ("x", 0), Number ("y", 0), Number ("z", 0));
	}

	float Jitter ()
	{
		return (float)(random.NextDouble () * 2 - 1);
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float delay = Number ("delay", 0), time = Number ("time", 1);
		if (elapsed < delay)
			return;
		if (!begun)
		{
			begun = true;
			from = Value;
			to = Target ();
		}
		float t = Math.Min ((elapsed - delay) / time, 1);
		if (kind.StartsWith ("shake"))
			Value = t < 1 ? from + new Vector3 (to.x * Jitter (), to.y * Jitter (), to.z * Jitter ()) * (1 - t) : from;
		else
			Value = from + (to - from) * t;
		if (t < 1)
			return;
		if (Convert.ToString (args ["looptype"]) == "pingPong")
		{
			Vector3 back = from;
			from = to;
			to = back;
			elapsed = delay;
			return;
		}
		enabled = false;
		if (args.ContainsKey ("oncomplete"))
			((GameObject)(args ["oncompletetarget"] ?? gameObject)).SendMessage ((string)args ["oncomplete"]);
	}
}
