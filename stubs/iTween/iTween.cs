using System.Collections;
using UnityEngine;

/// <summary>
/// Stand-in for the iTween plugin: a tween is a component on the object it moves, rotates or
/// scales. After its delay it captures where the object is and goes there linearly (every
/// EaseType is taken as linear); as it starts it removes any other running tween of its kind on
/// the object. At the end it sends oncomplete to oncompletetarget, or to its own object.
/// </summary>
public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeOutSine, easeOutBack, easeOutBounce, easeOutElastic }
	public enum LoopType { none, pingPong }

	string type;
	Hashtable args;
	double elapsed;
	float delay, time;
	bool running, paused;
	/// <summary>
	/// Where the object goes: from its start through each point in turn.
	/// </summary>
	Vector3[] points;

	/// <summary>
	/// Keys are read case-insensitively.
	/// </summary>
	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable (System.StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Launch (target, "move", args);
	}

	public static void RotateTo (GameObject target, Hashtable args) {
		Launch (target, "rotate", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Launch (target, "scale", args);
	}

	public static void Pause (GameObject target) {
		foreach (Component component in target.components)
			if (component is iTween)
				((iTween) component).paused = true;
	}

	public static void Resume (GameObject target) {
		foreach (Component component in target.components)
			if (component is iTween)
				((iTween) component).paused = false;
	}

	static void Launch (GameObject target, string type, Hashtable args) {
		iTween tween = target.AddComponent<iTween> ();
		tween.type = type;
		tween.args = args;
		tween.delay = Number ("delay", args);
	}

	static float Number (string key, Hashtable args) {
		return System.Convert.ToSingle (args[key]);
	}

	void LateUpdate () {
		if (args == null || paused)
			return;
		elapsed += Engine.frameTime;
		if (elapsed < delay - 1e-6)
			return;
		if (!running)
			Begin ();
		double done = time > 0 ? (elapsed - delay) / time : 1;
		Set (At (done > 1 - 1e-6 ? 1 : (float) done));
		if (done < 1 - 1e-6)
			return;
		if (Equals (args["looptype"], LoopType.pingPong)) {
			System.Array.Reverse (points);
			elapsed = delay;
			return;
		}
		Destroy (this);
		if (args.Contains ("oncomplete"))
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage ((string) args["oncomplete"], args["oncompleteparams"]);
	}

	void Begin () {
		foreach (Component component in gameObject.components.ToArray ())
			if (component is iTween && component != this && ((iTween) component).running && ((iTween) component).type == type)
				Destroy (component);
		running = true;
		Vector3 from = Get ();
		Vector3 to = from;
		if (args["position"] is Vector3)
			to = (Vector3) args["position"];
		if (args["scale"] is Vector3)
			to = (Vector3) args["scale"];
		if (args.Contains ("x"))
			to.x = Number ("x", args);
		if (args.Contains ("y"))
			to.y = Number ("y", args);
		if (args.Contains ("z"))
			to.z = Number ("z", args);
		points = new Vector3[] { from, to };
		if (args["path"] is Vector3[]) {
			Vector3[] path = (Vector3[]) args["path"];
			points = new Vector3[path.Length + 1];
			points[0] = from;
			path.CopyTo (points, 1);
		}
		time = args.Contains ("speed") ? Length () / Number ("speed", args) : Number ("time", args);
	}

	float Length () {
		float length = 0;
		for (int i = 1; i < points.Length; i++)
			length += (points[i] - points[i - 1]).magnitude;
		return length;
	}

	/// <summary>
	/// The point that lies that share of the way along the points.
	/// </summary>
	Vector3 At (float done) {
		float left = done * Length ();
		for (int i = 1; i < points.Length; i++) {
			float part = (points[i] - points[i - 1]).magnitude;
			if (part > 0 && left <= part)
				return points[i - 1] + (points[i] - points[i - 1]) * (left / part);
			left -= part;
		}
		return points[points.Length - 1];
	}

	Vector3 Get () {
		if (type == "scale")
			return transform.localScale;
		if (type == "rotate")
			return transform.eulerAngles;
		return Equals (args["islocal"], true) ? transform.localPosition : transform.position;
	}

	void Set (Vector3 value) {
		if (type == "scale")
			transform.localScale = value;
		else if (type == "rotate")
			transform.eulerAngles = value;
		else if (Equals (args["islocal"], true))
			transform.localPosition = value;
		else
			transform.position = value;
	}
}
