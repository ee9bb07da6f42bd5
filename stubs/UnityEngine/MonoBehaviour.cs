using System.Collections;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's MonoBehaviour. The engine calls Start, Update and LateUpdate by name;
	/// a called method that returns IEnumerator runs as a coroutine, as in Unity.
	/// </summary>
	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.StartRoutine (this, routine);
		}

		public void StopCoroutine (IEnumerator routine) {
			Engine.StopRoutine (routine);
		}

		public void Invoke (string methodName, float time) {
			StartCoroutine (Invoked (methodName, time));
		}

		IEnumerator Invoked (string methodName, float time) {
			yield return new WaitForSeconds (time);
			Call (methodName, null);
		}

		internal void Call (string methodName, object value = null) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			IEnumerator routine = method.Invoke (this, method.GetParameters ().Length == 0 ? null : new object[] { value }) as IEnumerator;
			if (routine != null)
				StartCoroutine (routine);
		}
	}

	/// <summary>
	/// Stand-in for Unity's WaitForSeconds: a coroutine that yields it resumes that much game
	/// time later.
	/// </summary>
	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Stand-in for Unity's RequireComponent: AddComponent adds the named component first.
	/// </summary>
	[System.AttributeUsage (System.AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : System.Attribute {
		public System.Type m_Type0;

		public RequireComponent (System.Type requiredComponent) {
			m_Type0 = requiredComponent;
		}
	}
}
