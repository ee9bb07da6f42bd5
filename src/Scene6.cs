/*
 * Runs a two-press sequence. The first press on btn0 lowers the machine and drops six coin groups,
 * coins0 to coins5, one after another while sinking CoinsLayer. It then re-arms btn1 after 2.5
 * seconds. The second press sends coin0 to coin13 along the shared iTween path "path". Each coin
 * then gets 2D physics through drop. Once the fourteenth coin has been given physics, particles
 * and a sound play and the next button appears, which loads build index 7.
 */
using UnityEngine;
using System.Collections;

public class Scene6 : MonoBehaviour
{
	/// <summary>
	/// Chooses which btn and indicat the next enableBtn uses: 0, then 1, then back to 0.
	/// </summary>
	int btnCount; 
	/// <summary>
	/// Index of the next coin group to release; dropCoinsFromMachine handles groups 0 to 5.
	/// </summary>
	int coinGroupCount;
	/// <summary>
	/// Counts coins that have finished their path; drop uses it to pick the coin to give physics
	/// to.
	/// </summary>
	int coinCount;

	void Start ()
	{
		coinCount = 0;
		coinGroupCount = 0;
		btnCount = 0;
		indication_Off (0);
		indication_Off (1);
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("btn0").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("btn1").GetComponent<tk2dButton> ().enabled = false;
		Invoke ("enableBtn", 1f);
	}

	void enableBtn ()
	{
		indication_On (btnCount);
		GameObject.Find ("btn"+btnCount).GetComponent<tk2dButton> ().enabled = true;
	}

	void btnAction ()
	{
		indication_Off (btnCount);
		GameObject.Find ("btn" + btnCount).GetComponent<tk2dButton> ().enabled = false;
		if (btnCount == 0) {
			GameObject.Find("dropingSound").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",1.32f,"time",1f,"easetype",iTween.EaseType.linear));
			StartCoroutine(dropCoinsFromMachine());
			btnCount ++;
			// 2.5 seconds is about enough for the first few group drops to begin before btn1
			// becomes pressable.
			Invoke("enableBtn",2.5f);
		}else if (btnCount == 1) {
			GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
			StartCoroutine(dropCoveredCoins());
			// Nothing in this class calls enableBtn after this branch, so both buttons stay
			// disabled from here on.
			btnCount = 0;
		}
	}

	IEnumerator dropCoinsFromMachine ()
	{
		yield return new WaitForSeconds(1f);
		// The group is detached from its parent before it falls, so it moves in world space
		// independent of the machine.
		GameObject.Find("coins"+coinGroupCount).transform.parent = null;
		GameObject.Find("dropingSound").GetComponent<AudioSource>().Stop();
		iTween.MoveTo (GameObject.Find ("coins" + coinGroupCount), iTween.Hash ("y", -1.92f, "time", 1.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.4f);
		// Each release lowers CoinsLayer by 0.1 in local y from wherever it currently is; six
		// releases lower it by 0.6 in total.
		iTween.MoveTo(GameObject.Find("CoinsLayer"),iTween.Hash("y",GameObject.Find("CoinsLayer").transform.localPosition.y - 0.1f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		coinGroupCount ++;
		// Starts a fresh run for the next group about 1.4 seconds after this one began, so groups
		// 0 to 5 are released in turn.
		if (coinGroupCount <= 5) {
			StartCoroutine(dropCoinsFromMachine());
		}else {
			StopCoroutine(dropCoinsFromMachine());
			GameObject.Find("dropingSound").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",1.67f,"time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(1f);
			GameObject.Find("dropingSound").GetComponent<AudioSource>().Stop();
		}
	}

	IEnumerator dropCoveredCoins ()
	{
		yield return new WaitForSeconds(1f);
		// Launches are 1.5 seconds apart and each path takes 1 second, so coins finish in index
		// order. This ordering lets drop match coinCount to the coin that just arrived.
		for (int i=0; i<14; i++) {
			iTween.MoveTo (GameObject.Find ("coin" + i), iTween.Hash ("path", iTweenPath.GetPath ("path"), "time", 1f, "easetype", iTween.EaseType.linear,
			                                                          "oncomplete", "drop", "oncompletetarget", this.gameObject));
			yield return new WaitForSeconds (0.5f);
			yield return new WaitForSeconds (1f);
		}
	}

	IEnumerator drop ()
	{
		// Adding a Rigidbody2D and a 0.3 by 0.18 box collider lets the coin fall under physics
		// after leaving the path.
		GameObject.Find ("coin" + coinCount).AddComponent<Rigidbody2D>();
		GameObject.Find ("coin" + coinCount).AddComponent<BoxCollider2D>();
		GameObject.Find ("coin" + coinCount).GetComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.18f);
		coinCount ++;
		// Equals 14 only after the last coin, coin13, so the finish runs once.
		if (coinCount == 14) {
			yield return new WaitForSeconds(2f);
			GameObject.Find ("finalParticles").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("wellSound").GetComponent<AudioSource>().Play();
			GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();
			GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("nextButton").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		}
	}

	void next ()
	{
		// Loads build index 7.
		Application.LoadLevel (7);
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
