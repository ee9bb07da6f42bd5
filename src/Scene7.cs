/*
 * Fills two boxes with six coins each, then closes and sends away each box. Box0 slides in, and
 * then each coin in turn becomes a button with a scale effect. Pressing it flies the coin along
 * the path "path" into the box, and placeCoin snaps it to its slot. After the sixth and twelfth
 * coins, the box lid becomes the button. coverUp then closes the lid and moveBoxOut swaps in box1,
 * or after the second box plays the finish and loads build index 1.
 */
using UnityEngine;
using System.Collections;

public class Scene7 : MonoBehaviour
{
	/// <summary>
	/// Global coin index from 0 to 11 across both boxes; it is also the index into the slot tables.
	/// </summary>
	int coinCount;
	int boxCount;

	/// <summary>
	/// Local slot x positions inside a box; entries 6 to 11 repeat 0 to 5, so both boxes use the
	/// same layout.
	/// </summary>
	float[] coinPosx = {0.640502f,-0.0195241f,-0.6960497f,-0.6960497f,0.05472946f,0.7395067f,0.640502f,-0.0195241f,
	-0.6960497f,-0.6960497f,0.05472946f,0.7395067f};
	/// <summary>
	/// Paired with coinPosx: slots 0 to 2 sit on the lower row at y -0.2531 and slots 3 to 5 on the
	/// upper row at y 0.2171.
	/// </summary>
	float[] coinPosy = {-0.2531193f,-0.2531193f,-0.2531193f,0.2171493f,0.2171493f,0.2171493f,-0.2531193f,-0.2531193f,
					-0.2531193f,0.2171493f,0.2171493f,0.2171493f};

	void Start () {
		coinCount = 0;
		boxCount = 0;
		iTween.MoveTo (GameObject.Find ("box"+boxCount), iTween.Hash ("x", 2.64f, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("comingSound").GetComponent<AudioSource> ().Play ();
		Invoke ("enableBtn",1f);
	}

	void enableBtn ()
	{
		GameObject.Find ("coin"+coinCount).GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("coin"+coinCount).AddComponent<ScaleBtnEffect>();
	}

	void btnAction ()
	{
		GameObject.Find ("coin"+coinCount).GetComponent<tk2dButton>().enabled = false;
		// Scale is reset to 1 and the coin's iTween component destroyed so that any tween still
		// running on it stops before the path move.
		GameObject.Find("coin"+coinCount).transform.localScale = new Vector2(1f,1f);
		// The coin is parented to the current box so that placeCoin's local slot position is
		// relative to that box.
		GameObject.Find ("coin" + coinCount).transform.parent = GameObject.Find("box"+boxCount).transform;
		Destroy(GameObject.Find("coin"+coinCount).GetComponent<iTween>());
		// coinCount is passed as a parameter so that placeCoin snaps the coin that was actually
		// moved.
		iTween.MoveTo (GameObject.Find ("coin" + coinCount), iTween.Hash ("path", iTweenPath.GetPath ("path"), "time", 0.3f,"easetype",iTween.EaseType.linear,
		                       "onComplete","placeCoin","oncompleteparams",coinCount,"oncompletetarget",this.gameObject));
	}

	void placeCoin (int coinNum)
	{
		iTween.MoveTo (GameObject.Find("coin"+coinNum), 
		               iTween.Hash ("x", coinPosx [coinNum], "y", coinPosy [coinNum], "time", 0.1f, 
		             "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("dropingSound").GetComponent<AudioSource> ().Play ();
		coinCount ++;
		// After 6 coins the first box is full, and after 12 the second; only then does the lid
		// become the next button instead of a coin.
		if (coinCount != 6 && coinCount != 12) {
			Invoke("enableBtn",0.4f);
		
		}else {
			GameObject.Find("boxLid"+boxCount).GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("boxLid"+boxCount).AddComponent<ScaleBtnEffect>();
		}
	}
	void coverUp ()
	{
		GameObject.Find("boxLid"+boxCount).GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("boxLid"+boxCount).transform.localScale = new Vector2(1f,1f);
		Destroy(GameObject.Find("boxLid"+boxCount).GetComponent<iTween>());
		StartCoroutine (moveBoxOut ());
	}

	IEnumerator moveBoxOut ()
	{
		// The lid tilts to 20.1 degrees while dropping onto the box over one second, before the
		// box leaves.
		iTween.RotateTo(GameObject.Find("boxLid"+boxCount),iTween.Hash("z", 20.1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("boxLid" + boxCount), iTween.Hash ("y", 0.1988456f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("box" + boxCount), iTween.Hash ("x", 7.178027f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("goingSound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		boxCount++;
		// boxCount 1 brings in the second box; reaching 2 ends the scene.
		if (boxCount <= 1) {
			iTween.MoveTo (GameObject.Find ("box" + boxCount), iTween.Hash ("x", 2.64f, "time", 1f, "easetype", iTween.EaseType.linear));
			Invoke ("enableBtn",1f);
		} else {
			GameObject.Find ("finalParticles").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("wellSound").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(2f);
			Application.LoadLevel(1);
		}
	}
	void Update () {
	
	}
}
