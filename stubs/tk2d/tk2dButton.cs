using UnityEngine;

/// <summary>
/// Stand-in for 2D Toolkit's button. The host sends a tapped button's message to the level's
/// script only while it is enabled. A scene's button starts inert until its script turns it on.
/// </summary>
public class tk2dButton : Behaviour {
	public tk2dButton () {
		enabled = false;
	}
}
