// Stand-in for the iTween plug-in: not iTween, and no part of it. A tween is a component on its
// target that blends a value in a straight line (every ease type reads as linear), sets the end value
// exactly, sends its oncomplete message and removes itself. FadeTo has no renderer to fade here: it
// only waits its delay and time, then sends oncomplete.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum LoopType { none, loop, pingPong }

	private enum Kind { move, scale, rotate, fade }

	private Kind kind;
	private Hashtable args;
	private bool isLocal;
	private bool begun;
	private float delay;
	private float time;
	private float elapsed;
	private LoopType loopType;
	private Vector3 from;
	private Vector3 to;

	/// <summary>Pairs of key and value; keys are read whatever their case.</summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) { launch(target, args, Kind.move, false); }
	public static void ScaleTo (GameObject target, Hashtable args) { launch(target, args, Kind.scale, false); }
	public static void RotateTo (GameObject target, Hashtable args) { launch(target, args, Kind.rotate, false); }
	public static void ScaleFrom (GameObject target, Hashtable args) { launch(target, args, Kind.scale, true); }
	public static void FadeTo (GameObject target, Hashtable args) { launch(target, args, Kind.fade, false); }

	private static void launch (GameObject target, Hashtable args, Kind kind, bool backFromGiven)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.isLocal = Equals(args["islocal"], true);
		tween.delay = number(args, "delay", 0);
		tween.time = number(args, "time", 1);
		if (args["looptype"] is LoopType) {
			tween.loopType = (LoopType)args["looptype"];
		} else {
			Enum.TryParse(Convert.ToString(args["looptype"]), true, out tween.loopType);
		}
		Vector3 current = tween.value;
		Vector3 given = new Vector3(number(args, "x", current.x), number(args, "y", current.y), number(args, "z", current.z));
		tween.to = backFromGiven ? current : given;
		if (backFromGiven) {
			tween.value = given;
			tween.from = given;
			tween.begun = true;
		}
	}

	private static float number (Hashtable args, string key, float otherwise)
	{
		return args[key] == null ? otherwise : Convert.ToSingle(args[key]);
	}

	private Vector3 value
	{
		get {
			switch (kind) {
			case Kind.move:
				return isLocal ? transform.localPosition : transform.position;
			case Kind.scale:
				return transform.localScale;
			case Kind.rotate:
				return transform.eulerAngles;
			default:
				return new Vector3();
			}
		}
		set {
			if (kind == Kind.move && isLocal) {
				transform.localPosition = value;
			} else if (kind == Kind.move) {
				transform.position = value;
			} else if (kind == Kind.scale) {
				transform.localScale = value;
			} else if (kind == Kind.rotate) {
				transform.eulerAngles = value;
			}
		}
	}

	void Update ()
	{
		float step = Equals(args["ignoretimescale"], true) ? Time.unscaledDeltaTime : Time.deltaTime;
		if (delay > 0) {
			delay -= step;
			return;
		}
		if (!begun) {
			begun = true;
			from = value;
		}
		elapsed += step;
		float t = time > 0 ? Math.Min(1, elapsed / time) : 1;
		value = t < 1 ? from + (to - from) * t : to;
		if (t < 1) {
			return;
		}
		if (loopType == LoopType.none) {
			Destroy(this);
			GameObject target = args["oncompletetarget"] as GameObject;
			if (args["oncomplete"] != null) {
				(target != null ? target : gameObject).SendMessage((string)args["oncomplete"]);
			}
		} else {
			elapsed = 0;
			if (loopType == LoopType.pingPong) {
				Vector3 end = to;
				to = from;
				from = end;
			}
		}
	}
}
