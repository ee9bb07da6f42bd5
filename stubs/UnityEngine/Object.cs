namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's base object: a name, and Destroy, which takes a GameObject out of the
	/// scene or a component off its object at once.
	/// </summary>
	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		public static void Destroy (Object obj) {
			if (obj == null)
				return;
			obj.destroyed = true;
			if (obj is GameObject) {
				Engine.objects.Remove ((GameObject) obj);
				foreach (Component component in ((GameObject) obj).components)
					component.destroyed = true;
			}
			else
				((Component) obj).gameObject.components.Remove ((Component) obj);
		}
	}
}
