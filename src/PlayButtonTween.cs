using UnityEngine;

/// <summary>
/// Pulses to 1.06 scale and back every half second; z scale becomes 0.
/// </summary>
public class PlayButtonTween : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//----------START SCALE TWEEN ----------//
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1.06f, 1.06f, 0.0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
