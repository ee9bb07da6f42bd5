/*
 * Rotates its object on one axis after a half-second pause, then removes this component once the
 * tween time has elapsed. The static isSlideEffectDone is false from the start of the coroutine
 * until rotateDone sets it back to true.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {
	float angle;
	float time;
	float speed;
	string axis;
	/// <summary>
	/// Static, so every SlideEffect shares this one flag.
	/// </summary>
	public static bool isSlideEffectDone = true;

	public SlideEffect(float angle, float time, float speed, string axis) {
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}

	// Use this for initialization
	void Start () {

	}

	IEnumerator slideEffect(float angle, float time, float speed, string axis) {
		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.50f);
		// iTween receives both a time and a speed. axis names the rotation key, for example "z".
		iTween.RotateTo(gameObject, iTween.Hash(axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
		yield return new WaitForSeconds (time);
		// Removing this component also ends the coroutine. The rotation runs as a separate iTween
		// on the object.
		Destroy (gameObject.GetComponent<SlideEffect>());
	}

	public static void rotateDone(){
		isSlideEffectDone = true;
	}
	~SlideEffect() {
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}
	// Update is called once per frame
	void Update () {
		
	}
}
