using UnityEngine;

/// <summary>
/// Stand-in for iTween's path component: a named list of nodes that a scene places. A path that
/// no scene holds is a blank path with no nodes.
/// </summary>
public class iTweenPath : MonoBehaviour {
	public string pathName;
	public Vector3[] nodes = new Vector3[0];

	public static Vector3[] GetPath (string requestedName) {
		foreach (GameObject go in Engine.objects)
			foreach (Component component in go.components)
				if (component is iTweenPath && ((iTweenPath) component).pathName == requestedName)
					return ((iTweenPath) component).nodes;
		return new Vector3[0];
	}
}
