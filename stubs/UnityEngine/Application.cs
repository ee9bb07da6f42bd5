namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Application: LoadLevel takes effect after the frame.
	/// </summary>
	public static class Application {
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel (int index) {
			Engine.pendingLevel = index;
		}

		public static void OpenURL (string url) {
			Engine.Print ("URL opened " + url);
		}
	}

	/// <summary>
	/// Stand-in for Unity's Input: the host sets where the pointer is.
	/// </summary>
	public static class Input {
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
	}

	/// <summary>
	/// Stand-in for Unity's Camera: the main camera maps screen to world one to one.
	/// </summary>
	public class Camera {
		public static readonly Camera main = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return position;
		}
	}

	/// <summary>
	/// Stand-in for Unity's Cursor.
	/// </summary>
	public static class Cursor {
		public static bool visible = true;
	}

	/// <summary>
	/// Stand-in for Unity's Debug: a log is a printed line.
	/// </summary>
	public static class Debug {
		public static void Log (object message) {
			Engine.Print ("log " + message);
		}
	}
}
