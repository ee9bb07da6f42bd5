/*
 * Bobs its object down by 0.2 units and back forever, with sine easing over 0.5 seconds each way;
 * z is forced to 0.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {	
		//----------DOWN ARROW ANIMATION----------//
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 0.2f, 0.0f), 	"easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
	}
}
