// Stand-in for the iTween plug-in (tweening): MoveTo and RotateTo bring an object to the target over
// "time" seconds ("speed" units a second instead, where given), in local space when "islocal" is true,
// with "position" or "x", "y", "z"; Hash builds their arguments.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	bool rotate, local;
	Vector3 from, to;
	float duration, elapsed;

	public static Hashtable Hash(params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, false); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, true); }

	static void Launch(GameObject target, Hashtable args, bool rotate) {
		iTween tween = target.AddComponent<iTween>();
		tween.rotate = rotate;
		tween.local = args.ContainsKey("islocal") && (bool)args["islocal"];
		tween.from = tween.Current;
		Vector3 to = args.ContainsKey("position") ? (Vector3)args["position"] : tween.from;
		if (args.ContainsKey("x")) to.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) to.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) to.z = Convert.ToSingle(args["z"]);
		tween.to = to;
		tween.duration = args.ContainsKey("speed") ? Vector3.Distance(tween.from, to) / Convert.ToSingle(args["speed"]) : args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
	}

	Vector3 Current {
		get { return rotate ? (local ? transform.localRotation : transform.rotation).eulerAngles : local ? transform.localPosition : transform.position; }
		set {
			if (rotate && local) transform.localRotation = Quaternion.Euler(value);
			else if (rotate) transform.rotation = Quaternion.Euler(value);
			else if (local) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update() {
		elapsed += Time.deltaTime;
		float t = duration > 0 ? Mathf.Clamp01(elapsed / duration) : 1;
		Current = rotate ? new Vector3(Mathf.LerpAngle(from.x, to.x, t), Mathf.LerpAngle(from.y, to.y, t), Mathf.LerpAngle(from.z, to.z, t)) : from + (to - from) * t;
		if (t >= 1) Destroy(this);
	}
}
