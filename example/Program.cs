using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the engine's and the scenes' part: it builds each level from the list below, starts
/// level 0 and runs the typed commands, one a line, until the input ends.
/// </summary>
public static class Program {
	/// <summary>
	/// One scene: the script the host puts on a new object, the message each button sends to it,
	/// the buttons that the scene holds switched on and the tag of each tagged object.
	/// </summary>
	public class Level {
		Type script;
		public Dictionary<string, string> buttons = new Dictionary<string, string> ();
		List<string> on = new List<string> ();
		Dictionary<string, string> tags = new Dictionary<string, string> ();

		public Level (Type script) {
			this.script = script;
		}

		public Level Button (string message, params string[] names) {
			foreach (string name in names)
				buttons[name] = message;
			return this;
		}

		public Level On (string name) {
			on.Add (name);
			return this;
		}

		public Level Tag (string tag, params string[] names) {
			foreach (string name in names)
				tags[name] = tag;
			return this;
		}

		public MonoBehaviour Build () {
			foreach (string name in on)
				GameObject.Find (name).GetComponent<tk2dButton> ().enabled = true;
			foreach (KeyValuePair<string, string> tagged in tags)
				GameObject.Find (tagged.Key).tag = tagged.Value;
			return (MonoBehaviour) new GameObject (script.Name).AddComponent (script);
		}
	}

	public static readonly Level[] levels = {
		new Level (typeof (MainMenu)).Button ("play", "playBtn").Button ("ratebtnaction", "rateBtn"),
		new Level (typeof (Scene3)).Button ("btnAction", "btn0", "btn1", "btn2").Button ("next", "nextButton")
			.Tag ("choco", "choco0", "choco1", "choco2", "choco3"),
		new Level (typeof (Loading)),
		new Level (typeof (Scene4)).Button ("btnAction", "btn").Button ("next", "nextButton").Tag ("knife", "knife"),
		new Level (typeof (FreezeChoclate)).Button ("btnAction", "btn0", "btn1", "btn2").Button ("next", "nextButton"),
		new Level (typeof (Scene5)).Button ("btnAction", "btn0", "btn1").Button ("moveTray", "moveBtn0", "moveBtn1", "moveBtn2")
			.Button ("next", "nextButton"),
		new Level (typeof (Scene6)).Button ("btnAction", "btn0", "btn1").Button ("next", "nextButton"),
		new Level (typeof (Scene7)).Button ("btnAction", "coin0", "coin1", "coin2", "coin3", "coin4", "coin5", "coin6", "coin7",
			"coin8", "coin9", "coin10", "coin11").Button ("coverUp", "boxLid0", "boxLid1"),
		new Level (typeof (TruckLoading)).Tag ("box", "box0", "box1", "box2", "box3"),
		new Level (typeof (TruckMove)),
		// Nothing in Ending turns rateBtn on, so the scene holds it on from the start.
		new Level (typeof (Ending)).Button ("replay", "replayBtn").Button ("home", "homeBtn").Button ("ratebtnaction", "rateBtn")
			.On ("rateBtn"),
	};
	static MonoBehaviour script;

	public static void Main () {
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Command (line);
	}

	/// <summary>
	/// Hands the engine the level list and loads level 0.
	/// </summary>
	public static void Start () {
		Engine.buildLevel = level => script = levels[level].Build ();
		Application.LoadLevel (0);
		Engine.Frame ();
	}

	public static void Command (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		switch (words[0]) {
		case "wait":
			Engine.Run (Number (words[1]));
			break;
		case "tap":
			Tap (words[1]);
			break;
		case "drag":
			Drag (words[1], Number (words[2]), Number (words[3]));
			break;
		case "look":
			Look ();
			break;
		default:
			Console.WriteLine ("commands: wait S, tap NAME, drag NAME X Y, look");
			break;
		}
	}

	static float Number (string word) {
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static void Tap (string name) {
		string message;
		if (levels[Application.loadedLevel].buttons.TryGetValue (name, out message) && GameObject.Find (name).GetComponent<tk2dButton> ().enabled)
			script.gameObject.SendMessage (message);
		else
			Console.WriteLine (name + " is not active");
	}

	/// <summary>
	/// Presses on the object, moves the pointer to (x, y) and releases, a frame after each.
	/// </summary>
	static void Drag (string name, float x, float y) {
		GameObject item = GameObject.Find (name);
		Input.mousePosition = item.transform.position;
		item.SendMessage ("OnMouseDown");
		Engine.Frame ();
		Input.mousePosition = new Vector3 (x, y, 0);
		item.SendMessage ("OnMouseDrag");
		Engine.Frame ();
		item.SendMessage ("OnMouseUp");
		Engine.Frame ();
	}

	static void Look () {
		foreach (GameObject go in Engine.objects) {
			Transform t = go.transform;
			string line = go.name + " at " + Show (t.position) + " scale " + Show (t.localScale) + " rotation " + Show (t.eulerAngles.z);
			tk2dSprite sprite;
			if (go.TryGetComponent (out sprite))
				line += " alpha " + Show (sprite.color.a) + " sprite " + (sprite.spriteName ?? "-");
			tk2dButton button;
			if (go.TryGetComponent (out button))
				line += " button " + (button.enabled ? "on" : "off");
			if (t.parent != null)
				line += " parent " + t.parent.name;
			Console.WriteLine (line);
		}
	}

	static string Show (Vector3 v) {
		return "(" + Show (v.x) + ", " + Show (v.y) + ", " + Show (v.z) + ")";
	}

	static string Show (float f) {
		return f.ToString ("0.00", CultureInfo.InvariantCulture);
	}
}
