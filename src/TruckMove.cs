/*
 * Drives the truck to x 1.48 over two seconds while spinning both tyres, then loads build index 10
 * just as the truck arrives.
 */
using UnityEngine;
using System.Collections;

public class TruckMove : MonoBehaviour
{

	void Start ()
	{
		iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", 1.48f, "time", 2f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("tyr0"), iTween.Hash ("z", -1500f, "time", 5f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("tyr1"), iTween.Hash ("z", -1500f, "time", 5f, "easetype", iTween.EaseType.linear));
		StartCoroutine (moveTruck ());
	}

	IEnumerator moveTruck ()
	{
		yield return new WaitForSeconds (2f);
		Application.LoadLevel (10);
	}


	void Update ()
	{
	
	}
}
