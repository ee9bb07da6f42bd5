/*
 * Loads four boxes onto a truck. The truck drives in over four seconds while its tyres spin, then
 * attachDrag pauses the tyres and makes the current box draggable. When a drag is released,
 * placeBox parents the box to the truck and moves it to its slot. This repeats for box0 to box3.
 * After the fourth box the truck drives off with particles and a sound, and build index 9 is
 * loaded.
 */
using UnityEngine;
using System.Collections;

public class TruckLoading : MonoBehaviour
{
	int boxCount;
	/// <summary>
	/// The first four entries are local x and the last four local y; box 2, for example, goes to x
	/// -0.8519 and y 0.2141.
	/// </summary>
	float[] boxPos = {-0.8519021f, -2.07039f, -0.8519021f, -2.11039f,
					-0.1477855f,-0.1477855f, 0.2140781f, 0.2140781f};

	void Start ()
	{
		indication_Off (1);
		boxCount = 0;
		GameObject.Find ("truckSound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", 1.67039f, "time", 4f, "easetype", iTween.EaseType.linear));
		// The tyre spins run for 10 seconds but are paused in attachDrag at 4 seconds, when the
		// truck stops.
		iTween.RotateTo (GameObject.Find ("tyr0"), iTween.Hash ("z", 1500f, "time", 10f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("tyr1"), iTween.Hash ("z", 1500f, "time", 10f, "easetype", iTween.EaseType.linear));
		Invoke ("attachDrag", 4f);
	}

	void attachDrag ()
	{
		iTween.Pause (GameObject.Find ("tyr0"));
		iTween.Pause (GameObject.Find ("tyr1"));
		GameObject.Find ("truckSound").GetComponent<AudioSource> ().Stop ();
		// Releasing the drag on this box calls placeBox, which advances boxCount to the next box.
		GameObject.Find ("box" + boxCount).AddComponent<Drag> ().ActionUpEvent += placeBox;
		GameObject.Find ("box" + boxCount).AddComponent<ScaleBtnEffect>();
	}

	public void placeBox ()
	{
		// Parenting to the truck makes the slot local to the truck and carries the box along when
		// the truck leaves.
		GameObject.Find ("box" + boxCount).transform.parent = GameObject.Find ("truck").transform;
		iTween.MoveTo (GameObject.Find ("box" + boxCount), iTween.Hash ("x", boxPos [boxCount], "y", boxPos [boxCount + 4], "time", 1f, 
		                                                                "islocal",true,"easetype", iTween.EaseType.linear));
		boxCount++;
		// Boxes 0 to 3 are loaded; the fourth placement starts the exit instead of another drag.
		if (boxCount <= 3) {
			Invoke ("attachDrag", 0.2f);
		} else {
			StartCoroutine(moveTruckOut());
		}
	}
	IEnumerator moveTruckOut ()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("truckSound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", 10f, "time", 4f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("tyr0"), iTween.Hash ("z", -1500f, "time", 10f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("tyr1"), iTween.Hash ("z", -1500f, "time", 10f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("finalParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("wellSound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (3.5f);
		Application.LoadLevel (9);
	}
	void indication_On(int ind)
	{
		GameObject.Find ("indicat" + ind).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}
	
	
	void indication_Off(int ind)
	{
		GameObject.Find ("indicat" + ind).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
	}

	void Update ()
	{
	
	}
}
