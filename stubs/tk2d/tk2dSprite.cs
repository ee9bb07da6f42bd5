using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stand-in for 2D Toolkit's sprite: its colour (white and opaque at first) and the name of the
/// sprite it shows. Each sprite name gets its own id.
/// </summary>
public class tk2dSprite : Component {
	static List<string> spriteNames = new List<string> ();
	public Color color = new Color (1, 1, 1, 1);

	public string spriteName { get; private set; }

	public int GetSpriteIdByName (string name) {
		if (!spriteNames.Contains (name))
			spriteNames.Add (name);
		return spriteNames.IndexOf (name);
	}

	public void SetSprite (int newSpriteId) {
		spriteName = spriteNames[newSpriteId];
	}
}
