using UnityEngine;

/// <summary>
/// Stand-in for 2D Toolkit's sprite animator: it keeps only whether its clip is playing.
/// </summary>
public class tk2dSpriteAnimator : Component {
	public bool Playing { get; private set; }

	public void Play () {
		Playing = true;
	}

	public void Stop () {
		Playing = false;
	}
}
