namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Renderer: only the order it is drawn in.
	/// </summary>
	public class Renderer : Component {
		public int sortingOrder;
	}

	/// <summary>
	/// Stand-in for Unity's AudioSource: playing or stopping a sound is a printed line.
	/// </summary>
	public class AudioSource : Behaviour {
		public void Play () {
			Engine.Print ("sound " + name + " played");
		}

		public void Stop () {
			Engine.Print ("sound " + name + " stopped");
		}
	}

	/// <summary>
	/// Stand-in for Unity's ParticleSystem: playing or stopping it is a printed line.
	/// </summary>
	public class ParticleSystem : Component {
		public void Play () {
			Engine.Print ("particles " + name + " played");
		}

		public void Stop () {
			Engine.Print ("particles " + name + " stopped");
		}
	}

	/// <summary>
	/// Stand-in for Unity's 2D collider; the engine sends OnTriggerEnter2D when two boxes meet.
	/// </summary>
	public class Collider2D : Behaviour {
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);
	}

	/// <summary>
	/// Stand-in for Unity's 2D rigid body: inert, as no physics runs here.
	/// </summary>
	public class Rigidbody2D : Component {
	}
}
