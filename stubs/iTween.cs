// Replacement for the iTween tween library, written for excavatorselectionscript: Hash, ScaleTo and
// two ease types. A tween is a behaviour added to its target, which the engine's frames run.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring }

	Vector3 from, to;
	double time, elapsed;
	EaseType easeType;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	// Tweens the local scale's x and y from where it is; z stays.
	public static void ScaleTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.from = target.transform.localScale;
		tween.to = new Vector3(Convert.ToSingle(args["x"]), Convert.ToSingle(args["y"]), tween.from.z);
		tween.time = Convert.ToDouble(args["time"]);
		tween.easeType = (EaseType)args["easeType"];
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		double t = Math.Min(elapsed / time, 1);
		// spring passes the target at a sixth of the time, overshoots it by about a sixth and settles.
		float eased = (float)(easeType == EaseType.spring ? 1 - Math.Pow(1 - t, 5) * Math.Cos(3 * Math.PI * t) : t);
		transform.localScale = t < 1 ? new Vector3(from.x + (to.x - from.x) * eased, from.y + (to.y - from.y) * eased, to.z) : to;
		// An ended tween writes no more, so a later ScaleTo of the same object holds.
		if (t >= 1) enabled = false;
	}
}
