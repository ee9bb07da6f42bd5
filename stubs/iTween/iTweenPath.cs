using UnityEngine;

/// <summary>
/// Stand-in for iTween's path component: a named list of nodes that a scene places. A path that
/// no scene holds is a blank path with no nodes.
/// </summary>
public class iTweenPath : MonoBehaviour {
	public string pathName;
	public Vector3[] nodes = new Vector3[0];

	public static Vector3[] GetPath (string requestedName) {
		iTweenPath path = Engine.Components<iTweenPath> ().Find (p => p.pathName == requestedName);
		return path != null ? path.nodes : new Vector3[0];
	}
}
