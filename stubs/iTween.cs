// Stand-in for the iTween tweening package: MoveTo moves local x, ScaleTo scales local x and y, to the
// given values over "time" seconds of scaled time (linear), then sends "oncomplete" to
// "oncompletetarget".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeOutBounce }

	Hashtable args;
	bool scale;
	Vector3 from;
	float elapsed;

	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) => Launch (target, args, false);
	public static void ScaleTo (GameObject target, Hashtable args) => Launch (target, args, true);

	static void Launch (GameObject target, Hashtable args, bool scale)
	{
		var tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.scale = scale;
		tween.from = scale ? target.transform.localScale : target.transform.localPosition;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float t = Math.Min (1, elapsed / Value ("time", 1));
		var to = new Vector3 (Value ("x", from.x), scale ? Value ("y", from.y) : from.y, from.z);
		var now = new Vector3 (from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z);
		if (scale)
			transform.localScale = now;
		else
			transform.localPosition = now;
		if (t < 1)
			return;
		Destroy (this);
		if (args ["oncompletetarget"] is GameObject target)
			target.SendMessage ((string) args ["oncomplete"]);
	}

	// Callers box numbers as int, float or double.
	float Value (string key, float otherwise) => args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
}
