using System;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's GameObject. An object that a script looks up by name and no scene
	/// holds is a blank placeholder: Find makes it at the origin, untagged, and its GetComponent
	/// hands out a blank component the first time it is asked. Objects that code makes follow
	/// Unity: GetComponent returns null where there is none.
	/// </summary>
	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal List<Component> components = new List<Component> ();
		bool blank;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public static GameObject Find (string name) {
			foreach (GameObject go in Engine.objects)
				if (go.name == name)
					return go;
			return new GameObject (name) { blank = true };
		}

		public T AddComponent<T> () where T : Component {
			return (T) AddComponent (typeof (T));
		}

		public Component AddComponent (Type componentType) {
			foreach (RequireComponent required in componentType.GetCustomAttributes (typeof (RequireComponent), true))
				if (components.Find (c => required.m_Type0.IsInstanceOfType (c)) == null)
					AddComponent (required.m_Type0);
			Component component = (Component) Activator.CreateInstance (componentType);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			T component;
			if (!TryGetComponent (out component) && blank)
				component = AddComponent<T> ();
			return component;
		}

		public bool TryGetComponent<T> (out T component) where T : Component {
			component = (T) components.Find (c => c is T);
			return component != null;
		}

		public bool CompareTag (string tag) {
			return this.tag == tag;
		}

		public void SendMessage (string methodName) {
			SendMessage (methodName, null);
		}

		/// <summary>
		/// Calls the method, public or not, on each of the object's MonoBehaviours that has it.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			foreach (Component component in components.ToArray ())
				if (component is MonoBehaviour && !component.destroyed)
					((MonoBehaviour) component).Call (methodName, value);
		}
	}
}
