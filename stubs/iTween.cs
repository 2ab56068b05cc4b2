// Stand-in for iTween: only ValueTo with a Vector2, run as a routine of the stand-in engine's frame step.
using System;
using System.Collections;
using UnityEngine;

public static class iTween
{
	public enum EaseType { easeInCubic }

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	// Sends "onupdate" the eased value every frame from "from" to "to" over "time" seconds, after
	// "delay" seconds, then "oncomplete" to "oncompletetarget".
	public static void ValueTo (GameObject target, Hashtable args)
	{
		Engine.Run (Tween (target, args));
	}

	static IEnumerator Tween (GameObject target, Hashtable args)
	{
		if (args.ContainsKey ("delay"))
			yield return new WaitForSeconds (Convert.ToSingle (args ["delay"]));
		Vector2 from = (Vector2)args ["from"];
		Vector2 to = (Vector2)args ["to"];
		float duration = Convert.ToSingle (args ["time"]);
		float elapsed = 0;
		while (true) {
			float t = Math.Min (elapsed / duration, 1);
			float eased = t * t * t; // easeInCubic, the only ease the game asks for
			target.SendMessage ((string)args ["onupdate"], new Vector2 (from.x + (to.x - from.x) * eased, from.y + (to.y - from.y) * eased));
			if (t >= 1)
				break;
			yield return null;
			elapsed += Engine.deltaTime;
		}
		if (args.ContainsKey ("oncomplete"))
			((GameObject)(args ["oncompletetarget"] ?? target)).SendMessage ((string)args ["oncomplete"]);
	}
}
