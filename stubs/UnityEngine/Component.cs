namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Component: a part of one GameObject, named after it.
	/// </summary>
	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}
	}

	/// <summary>
	/// Stand-in for Unity's Behaviour: a component that can be turned off.
	/// </summary>
	public class Behaviour : Component {
		public bool enabled = true;
	}
}
