/*
 * Pulses its object by growing x and y 0.1 beyond the starting scale and back, with elastic easing
 * over 0.5 seconds, looping forever.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
		//----------BUTTON SCALING EFFECT----------//
		iTween.ScaleTo(gameObject, iTween.Hash("x", gameObject.transform.localScale.x + 0.1f, "y", gameObject.transform.localScale.y + 0.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	}
}
