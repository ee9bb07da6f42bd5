using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for the Unity engine's player loop, which these machines lack. Game time moves in
	/// fixed frames of 1/30 s; each frame runs Start of each new MonoBehaviour, Update of each, due
	/// Invokes and coroutines, LateUpdate (where iTween steps), trigger contacts, then a pending
	/// LoadLevel. It prints one line, with the game time, for each thing a player sees or hears.
	/// </summary>
	public static class Engine {
		public const float frameTime = 1f / 30;
		/// <summary>
		/// The scene's objects, in the order they were made.
		/// </summary>
		public static readonly List<GameObject> objects = new List<GameObject> ();
		/// <summary>
		/// Handed in by the host: builds the objects of level n in an empty scene.
		/// </summary>
		public static Action<int> buildLevel;
		internal static int pendingLevel = -1;
		static int frame;
		static List<Routine> routines = new List<Routine> ();
		static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)> ();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator routine;
			public double due;
		}

		public static double time {
			get { return frame / 30.0; }
		}

		public static void Print (string line) {
			Console.WriteLine ("[" + time.ToString ("0.00", CultureInfo.InvariantCulture) + "] " + line);
		}

		/// <summary>
		/// Lets that many seconds of game time pass, a frame at a time.
		/// </summary>
		public static void Run (float seconds) {
			for (int i = (int) Math.Round (seconds / frameTime); i > 0; i--)
				Frame ();
		}

		public static void Frame () {
			frame++;
			foreach (MonoBehaviour behaviour in Components<MonoBehaviour> ()) {
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Call ("Start");
				}
			}
			foreach (MonoBehaviour behaviour in Components<MonoBehaviour> ())
				if (behaviour.started && !behaviour.destroyed && behaviour.enabled)
					behaviour.Call ("Update");
			foreach (Routine routine in routines.ToArray ())
				if (routine.due <= time + 1e-6 && routines.Contains (routine))
					Step (routine);
			foreach (MonoBehaviour behaviour in Components<MonoBehaviour> ())
				if (behaviour.started && !behaviour.destroyed && behaviour.enabled)
					behaviour.Call ("LateUpdate");
			Triggers ();
			if (pendingLevel >= 0)
				Load ();
		}

		/// <summary>
		/// Every component of that type in the scene, in the order of its objects.
		/// </summary>
		internal static List<T> Components<T> () where T : Component {
			List<T> found = new List<T> ();
			foreach (GameObject go in objects)
				foreach (Component component in go.components)
					if (component is T)
						found.Add ((T) component);
			return found;
		}

		internal static void StartRoutine (MonoBehaviour owner, IEnumerator routine) {
			Routine started = new Routine { owner = owner, routine = routine };
			routines.Add (started);
			Step (started);
		}

		internal static void StopRoutine (IEnumerator routine) {
			routines.RemoveAll (r => r.routine == routine);
		}

		/// <summary>
		/// Runs a coroutine to its next yield; WaitForSeconds sets when it resumes, anything else
		/// resumes it the next frame.
		/// </summary>
		static void Step (Routine routine) {
			if (routine.owner.destroyed || !routine.routine.MoveNext ()) {
				routines.Remove (routine);
				return;
			}
			WaitForSeconds wait = routine.routine.Current as WaitForSeconds;
			routine.due = time + (wait != null ? wait.seconds : 0);
		}

		/// <summary>
		/// Two enabled boxes (position +- size * scale / 2) that begin to overlap each get
		/// OnTriggerEnter2D with the other.
		/// </summary>
		static void Triggers () {
			List<BoxCollider2D> boxes = Components<BoxCollider2D> ().FindAll (box => box.enabled);
			HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)> ();
			List<(BoxCollider2D, BoxCollider2D)> entered = new List<(BoxCollider2D, BoxCollider2D)> ();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					if (!Overlap (boxes[i], boxes[j]))
						continue;
					touching.Add ((boxes[i], boxes[j]));
					if (!contacts.Contains ((boxes[i], boxes[j])))
						entered.Add ((boxes[i], boxes[j]));
				}
			}
			contacts = touching;
			foreach ((BoxCollider2D a, BoxCollider2D b) in entered) {
				a.gameObject.SendMessage ("OnTriggerEnter2D", b);
				b.gameObject.SendMessage ("OnTriggerEnter2D", a);
			}
		}

		static bool Overlap (BoxCollider2D a, BoxCollider2D b) {
			Vector3 distance = a.transform.position - b.transform.position;
			return Math.Abs (distance.x) < (Math.Abs (a.size.x * a.transform.localScale.x) + Math.Abs (b.size.x * b.transform.localScale.x)) / 2
				&& Math.Abs (distance.y) < (Math.Abs (a.size.y * a.transform.localScale.y) + Math.Abs (b.size.y * b.transform.localScale.y)) / 2;
		}

		/// <summary>
		/// Ends the scene (objects, coroutines, Invokes, tweens) and builds the pending level.
		/// </summary>
		static void Load () {
			foreach (GameObject go in objects.ToArray ())
				Object.Destroy (go);
			routines.Clear ();
			contacts.Clear ();
			Application.loadedLevel = pendingLevel;
			pendingLevel = -1;
			buildLevel (Application.loadedLevel);
			Print ("level " + Application.loadedLevel + " loaded");
		}
	}
}
