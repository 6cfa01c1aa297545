// Stand-in for the iTween animation plug-in: MoveTo, MoveFrom, ScaleTo and ScaleFrom with the Hash
// keys that the scripts pass (x, y, time, delay, islocal, easetype). Each tween is a component on
// its target that runs over game time in a straight line, whatever the ease type, and ends exactly
// on its target value.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInOutBounce }

	Hashtable args;
	bool scale, from, begun;
	float elapsed;
	Vector3 start, end;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, false, false);
	public static void MoveFrom(GameObject target, Hashtable args) => Launch(target, args, false, true);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, true, false);
	public static void ScaleFrom(GameObject target, Hashtable args) => Launch(target, args, true, true);

	static void Launch(GameObject target, Hashtable args, bool scale, bool from)
	{
		var tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.scale = scale;
		tween.from = from;
		if (from)
		{
			// The From forms jump to the given values and tween back to where the object was.
			tween.end = tween.Value;
			tween.Value = tween.Given(tween.end);
		}
	}

	float Arg(string key) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0;

	Vector3 Given(Vector3 v) => new Vector3(args.ContainsKey("x") ? Arg("x") : v.x, args.ContainsKey("y") ? Arg("y") : v.y, v.z);

	bool Local => args.ContainsKey("islocal") && (bool)args["islocal"];

	Vector3 Value
	{
		get => scale ? transform.localScale : Local ? transform.localPosition : transform.position;
		set
		{
			if (scale) transform.localScale = value;
			else if (Local) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < Arg("delay")) return;
		if (!begun)
		{
			begun = true;
			start = Value;
			if (!from) end = Given(start);
		}
		float t = Arg("time") > 0 ? (elapsed - Arg("delay")) / Arg("time") : 1;
		if (t < 1) Value = start + (end - start) * t;
		else
		{
			Value = end;
			Destroy(this);
		}
	}
}
