// Stand-in for the iTween tween library: a small working replacement written from how the game's
// scripts call it (MoveTo, ScaleTo, RotateBy, Stop, Resume, Hash). A tween is a component of the
// tweened object and runs in the engine's frame loop.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInBounce,
		easeOutBounce,
		easeInOutBounce,
		easeInOutCirc
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	string kind;
	Hashtable args;
	Vector3 from, to;
	float time = 1, elapsed;
	bool begun;
	EaseType easeType = EaseType.linear;
	LoopType loopType = LoopType.none;

	/// <summary>
	/// Pairs of key and value; keys are read without regard to case.
	/// </summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	/// <summary>
	/// Moves to "x", "y" and "z": the world position, or localPosition with "islocal".
	/// </summary>
	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, "move", args);
	}

	/// <summary>
	/// Scales localScale to "x", "y" and "z", or to the Vector3 "scale".
	/// </summary>
	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, "scale", args);
	}

	/// <summary>
	/// Adds "x", "y" and "z" degrees to the rotation.
	/// </summary>
	public static void RotateBy (GameObject target, Hashtable args)
	{
		Launch (target, "rotate", args);
	}

	/// <summary>
	/// Ends every tween on the object where it stands.
	/// </summary>
	public static void Stop (GameObject target)
	{
		foreach (iTween tween in target.components.OfType<iTween> ().ToList ()) {
			tween.End ();
		}
	}

	/// <summary>
	/// Lets paused tweens on the object run again; a stopped tween is gone and stays gone.
	/// </summary>
	public static void Resume (GameObject target)
	{
		foreach (iTween tween in target.components.OfType<iTween> ()) {
			tween.enabled = true;
		}
	}

	/// <summary>
	/// A new tween of the same kind replaces the one running on the object; the very same call
	/// again leaves the running one be, as a script that repeats it every frame expects.
	/// </summary>
	static void Launch (GameObject target, string kind, Hashtable args)
	{
		foreach (iTween old in target.components.OfType<iTween> ().Where (t => t.kind == kind).ToList ()) {
			if (old.args.Count == args.Count && args.Keys.Cast<object> ().All (k => Equals (old.args[k], args[k]))) {
				return;
			}
			old.End ();
		}
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		if (args.ContainsKey ("time")) {
			tween.time = Number (args["time"]);
		}
		if (args.ContainsKey ("delay")) {
			tween.elapsed = -Number (args["delay"]);
		}
		if (args.ContainsKey ("easetype")) {
			tween.easeType = (EaseType) Enum.Parse (typeof (EaseType), args["easetype"].ToString (), true);
		}
		if (args.ContainsKey ("looptype")) {
			tween.loopType = (LoopType) Enum.Parse (typeof (LoopType), args["looptype"].ToString (), true);
		}
	}

	static float Number (object value)
	{
		return Convert.ToSingle (value);
	}

	void End ()
	{
		destroyed = true;
		gameObject.components.Remove (this);
	}

	bool Local {
		get { return args.ContainsKey ("islocal") && (bool) args["islocal"]; }
	}

	Vector3 Read ()
	{
		if (kind == "scale") {
			return transform.localScale;
		}
		if (kind == "rotate") {
			return transform.localEulerAngles;
		}
		return Local ? transform.localPosition : transform.position;
	}

	/// <summary>
	/// Writes only the axes that the tween names.
	/// </summary>
	void Write (Vector3 value)
	{
		Vector3 current = Read ();
		bool all = kind == "scale" && args.ContainsKey ("scale");
		Vector3 next = new Vector3 (all || args.ContainsKey ("x") ? value.x : current.x,
			all || args.ContainsKey ("y") ? value.y : current.y,
			all || args.ContainsKey ("z") ? value.z : current.z);
		if (kind == "scale") {
			transform.localScale = next;
		} else if (kind == "rotate") {
			transform.localEulerAngles = next;
		} else if (Local) {
			transform.localPosition = next;
		} else {
			transform.position = next;
		}
	}

	void Begin ()
	{
		begun = true;
		from = Read ();
		to = kind == "scale" && args.ContainsKey ("scale") ? (Vector3) args["scale"] : from;
		string[] axes = { "x", "y", "z" };
		float[] amounts = axes.Select (a => args.ContainsKey (a) ? Number (args[a]) : 0).ToArray ();
		if (kind == "rotate") {
			// RotateBy's amounts are whole turns.
			to = from + new Vector3 (amounts[0] * 360, amounts[1] * 360, amounts[2] * 360);
		} else {
			to = new Vector3 (args.ContainsKey ("x") ? amounts[0] : to.x, args.ContainsKey ("y") ? amounts[1] : to.y, args.ContainsKey ("z") ? amounts[2] : to.z);
		}
		if (args.ContainsKey ("speed")) {
			time = (to - from).magnitude / Number (args["speed"]);
		}
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		if (elapsed < 0) {
			return;
		}
		if (!begun) {
			Begin ();
		}
		if (loopType == LoopType.none && elapsed >= time) {
			Write (to);
			End ();
			if (args.ContainsKey ("onComplete")) {
				GameObject target = args.ContainsKey ("onCompleteTarget") ? (GameObject) args["onCompleteTarget"] : gameObject;
				target.SendMessage ((string) args["onComplete"]);
			}
			return;
		}
		float cycles = time > 0 ? elapsed / time : 0;
		float part = cycles - (float) Math.Floor (cycles);
		if (loopType == LoopType.pingPong && ((int) cycles) % 2 == 1) {
			part = 1 - part;
		}
		float eased = Ease (easeType, part);
		Write (from + new Vector3 ((to.x - from.x) * eased, (to.y - from.y) * eased, (to.z - from.z) * eased));
	}

	static float Ease (EaseType type, float t)
	{
		switch (type) {
		case EaseType.easeInBounce:
			return 1 - BounceOut (1 - t);
		case EaseType.easeOutBounce:
			return BounceOut (t);
		case EaseType.easeInOutBounce:
			return t < 0.5f ? (1 - BounceOut (1 - 2 * t)) / 2 : (1 + BounceOut (2 * t - 1)) / 2;
		case EaseType.easeInOutCirc:
			return t < 0.5f ? (1 - (float) Math.Sqrt (1 - 4 * t * t)) / 2 : ((float) Math.Sqrt (1 - (2 - 2 * t) * (2 - 2 * t)) + 1) / 2;
		default:
			return t;
		}
	}

	/// <summary>
	/// Four falling arcs, each lower than the last, that land on 1.
	/// </summary>
	static float BounceOut (float t)
	{
		const float k = 7.5625f;
		if (t < 1 / 2.75f) {
			return k * t * t;
		}
		if (t < 2 / 2.75f) {
			t -= 1.5f / 2.75f;
			return k * t * t + 0.75f;
		}
		if (t < 2.5f / 2.75f) {
			t -= 2.25f / 2.75f;
			return k * t * t + 0.9375f;
		}
		t -= 2.625f / 2.75f;
		return k * t * t + 0.984375f;
	}
}
