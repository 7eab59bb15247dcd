// Stand-in for the iTween plug-in: MoveTo, ScaleTo and ScaleFrom tween linearly over the "time"
// key (keys in any case; "islocal" and "ignoretimescale" honoured), then send "oncomplete" to the
// target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	bool move;
	bool local;
	bool realTime;
	float duration;
	float elapsed;
	Vector3 from;
	Vector3 to;
	string onComplete;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		// An odd trailing argument is dropped silently here, whereas iTween's Hash logs an error
		// and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table [args [i].ToString ().ToLowerInvariant ()] = args [i + 1];
		}
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, args, true, false); }

	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, args, false, false); }

	public static void ScaleFrom (GameObject target, Hashtable args) { Launch (target, args, false, true); }

	static void Launch (GameObject target, Hashtable args, bool move, bool from)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.move = move;
		tween.local = args ["islocal"] is bool l && l;
		tween.realTime = args ["ignoretimescale"] is bool r && r;
		tween.duration = args.ContainsKey ("time") ? Convert.ToSingle (args ["time"]) : 1f;
		// Only the method name is read. oncompletetarget and oncompleteparams, which iTween
		// honours, are ignored.
		tween.onComplete = args ["oncomplete"] as string;
		Vector3 current = tween.Current ();
		Vector3 given = new Vector3 (Axis (args, "x", current.x), Axis (args, "y", current.y), Axis (args, "z", current.z));
		tween.from = from ? given : current;
		tween.to = from ? current : given;
		tween.Apply (tween.from);
	}

	static float Axis (Hashtable args, string key, float current) { return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : current; }

	Vector3 Current ()
	{
		return move ? (local ? transform.localPosition : transform.position) : transform.localScale;
	}

	void Apply (Vector3 value)
	{
		if (!move) {
			transform.localScale = value;
		} else if (local) {
			transform.localPosition = value;
		} else {
			transform.position = value;
		}
	}

	void Update ()
	{
		elapsed += realTime ? Time.unscaledDeltaTime : Time.deltaTime;
		float k = duration <= 0 ? 1f : Mathf.Clamp01 (elapsed / duration);
		Apply (Vector3.Lerp (from, to, k));
		if (k >= 1f) {
			Destroy (this);
			if (onComplete != null) {
				gameObject.SendMessage (onComplete);
			}
		}
	}
}
