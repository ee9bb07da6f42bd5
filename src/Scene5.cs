/*
 * Runs one step of a guided sequence for three trays, tray0 to tray2. Start shows an ad, hides the
 * hints and the next button, and starts moveTrayIn. Each tray slides in and unlocks a button. The
 * press runs pickCoins, which lowers the machine, reveals two coin sprites and unlocks that tray's
 * move button. moveTray then sends the tray off and brings in the next one. After the third tray,
 * particles and a sound play and the next button appears, which loads build index 6. The counters
 * below are shared by all the coroutines and name-based callbacks, so they must advance in this
 * order.
 */
using UnityEngine;
using System.Collections;

public class Scene5 : MonoBehaviour
{
	/// <summary>
	/// Suffix for the tray, layr and moveBtn objects; trays 0 to 2 are served, and reaching 3 ends
	/// the sequence in moveTrayOut.
	/// </summary>
	int trayCount;
	/// <summary>
	/// Rises by two per tray, so tray 0 reveals coins0 and coins1, tray 1 reveals coins2 and
	/// coins3, and tray 2 reveals coins4 and coins5.
	/// </summary>
	int coinCount;
	/// <summary>
	/// Chooses both the btn object and the indicat hint; the path through pickCoins leaves it at 0,
	/// so btn0 and indicat0 are reused for every tray.
	/// </summary>
	int btnCount;

	void Start ()
	{
		ShowAds.Instance.ShowUnityAd();
		trayCount = 0;
		coinCount = 0;
		btnCount = 0;
		indication_Off (0);
		indication_Off (1);
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = false;
		// Move buttons start disabled; pickCoins unlocks only the one matching the current tray.
		GameObject.Find ("moveBtn0").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("moveBtn1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("moveBtn2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("btn0").GetComponent<tk2dButton> ().enabled = false;
		StartCoroutine (moveTrayIn ());
	}

	IEnumerator moveTrayIn ()
	{
		yield return new WaitForSeconds (1.5f);
		// iTween calls enableBtn by name on this object when the slide finishes, so the button
		// unlocks only after the tray has stopped.
		iTween.MoveTo (GameObject.Find ("tray" + trayCount), iTween.Hash ("x", -0.06f,"time", 1.5f, "easetype", iTween.EaseType.linear,
									"oncomplete", "enableBtn", "oncompletetarget", this.gameObject));
		GameObject.Find ("comingSound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1.5f);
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
		// Only btnCount 0 starts the coin sequence; the other branch swaps the layer sprite to CS,
		// resets the count and re-arms the button after one second.
		if (btnCount == 0) {
			StartCoroutine (pickCoins ());
		} else if (btnCount == 1) {
			GameObject.Find ("layer").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("layer").GetComponent<tk2dSprite> ().GetSpriteIdByName ("CS"));
			btnCount = 0;
			Invoke ("enableBtn", 1f);
		}
	}

	IEnumerator pickCoins ()
	{
		GameObject.Find ("machineSound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("y", 0.62f, "time", 1.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
		// Coins are revealed by raising alpha to 1; incrementing coinCount between the two reveals
		// shows a consecutive pair.
		GameObject.Find ("coins" + coinCount).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("pickingSound").GetComponent<AudioSource> ().Play ();
		coinCount++;
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("coins" + coinCount).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("pickingSound").GetComponent<AudioSource> ().Play ();
		// The tray's layr sprite is switched to CSH at the moment its second coin appears.
		GameObject.Find ("layr" + trayCount).GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("layr" + trayCount).GetComponent<tk2dSprite> ().GetSpriteIdByName ("CSH"));
		yield return new WaitForSeconds (0.5f);
		coinCount++;
		GameObject.Find ("machineSound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("y", 1.64f, "time", 1.5f, "easetype", iTween.EaseType.linear));
		// The move button unlocks while the machine is still rising, and hint 1 marks it.
		GameObject.Find ("moveBtn" + trayCount).GetComponent<tk2dButton> ().enabled = true;
		indication_On (1);
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
	}

	void moveTray ()
	{
		GameObject.Find ("moveBtn" + trayCount).GetComponent<tk2dButton> ().enabled = false;
		indication_Off (1);
		StartCoroutine (moveTrayOut ());
	}

	IEnumerator moveTrayOut ()
	{
		// The move button slides away in local space before the tray leaves.
		iTween.MoveTo (GameObject.Find ("moveBtn" + trayCount), iTween.Hash ("x", 0.73f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("tray" + trayCount), iTween.Hash ("x", 10f,"time", 1.5f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("goingSound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.5f);
		// Incremented only after the tray has started leaving, so the next moveTrayIn, layr and
		// moveBtn lookups target the following tray.
		trayCount++;
		if (trayCount <= 2) {
			StartCoroutine (moveTrayIn ());
		}else {
			GameObject.Find ("finalParticles").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("wellSound").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds(2f);
			GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,1f);
		}
	}

	void next ()
	{
		// Loads build index 6.
		Application.LoadLevel (6);
	}

	void indication_On (int ind)
	{
		// Hints are shown and hidden by alpha alone; the objects stay active.
		GameObject.Find ("indicat" + ind).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}

	void indication_Off (int ind)
	{
		GameObject.Find ("indicat" + ind).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
	}


	void Update ()
	{
	
	}
}
