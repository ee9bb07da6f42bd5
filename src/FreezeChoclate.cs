/*
 * Runs a three-step press sequence on a tray. The tray slides in, then btn0, btn1 and btn2 are
 * unlocked one at a time, each with its indicator shown. btnCount is the index of the button
 * currently expected. btnAction turns that button off, fires its air particles and sound, and
 * advances the index. It then either unlocks the next button after 0.3 seconds or, after the third
 * press, starts loadLevel. loadLevel stops the air, slides the tray out and uses the shared
 * GameManager.Instance.sceneCount to decide between loading level 4 and ending with the next
 * button.
 */
using UnityEngine;
using System.Collections;

public class FreezeChoclate : MonoBehaviour {
	 
	 int btnCount = 0;
	
    void Start() {
        btnCount = 0;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = false;
		indications_Off(0);
		indications_Off(1);
		indications_Off(2);
		GameObject.Find("btn0").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("btn1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("btn2").GetComponent<tk2dButton>().enabled=false;
		// enableButton is named as this move's oncomplete callback on this object, so the first
		// button unlocks only after the tray has arrived.
		iTween.MoveTo(GameObject.Find("tray"),iTween.Hash("x",0,"time", 1,"easetype",iTween.EaseType.linear,"oncomplete","enableButton","oncompletetarget",gameObject));
		GameObject.Find("comingSound").GetComponent<AudioSource>().Play();
    }
	 
	 IEnumerator enableButton() {
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("btn"+btnCount).GetComponent<tk2dButton>().enabled=true;
		indications_On(btnCount);
	 }
	 
	 void btnAction() {
		indications_Off(btnCount);
		GameObject.Find("btn"+btnCount).GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("air"+btnCount).GetComponent<ParticleSystem>().Play();
		GameObject.Find("airSound").GetComponent<AudioSource>().Play();
		btnCount++;
		if(btnCount<3) {
			StartCoroutine(enableButton());
		}
		else
			StartCoroutine(loadLevel());
	 }
	 
	 IEnumerator loadLevel() {
		 yield return new WaitForSeconds(3);
		 GameObject.Find("air0").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("air1").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("air2").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("airSound").GetComponent<AudioSource>().Stop();	
		yield return new WaitForSeconds(1);
		GameObject.Find("goingSound").GetComponent<AudioSource>().Play();
		 iTween.MoveTo(GameObject.Find("tray"),iTween.Hash("x",10,"time", 1,"easetype",iTween.EaseType.linear));
		 yield return new WaitForSeconds(1.4f);
		// sceneCount is shared with Scene4, which also increments it. Counts 1 and 2 load level 4;
		// the third increment reaches 3, resets the count to 0 and reveals the next button
		// instead.
		GameManager.Instance.sceneCount++;
		if(GameManager.Instance.sceneCount<=2)
			Application.LoadLevel(4);
		else
		{	
			GameManager.Instance.sceneCount = 0;
			GameObject.Find("finalParticles").GetComponent<ParticleSystem>().Play();
			GameObject.Find("wellSound").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(2);
			GameObject.Find("nextButton").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = true;
		}
	 }
	 
	 void next() {
		Application.LoadLevel(5);
	 }
	 
	 void indications_On(int ind) {
		GameObject.Find("indicat"+ind).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	 }
	 
	  void indications_Off(int ind) {
		GameObject.Find("indicat"+ind).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
	 }
	 
    void Update() {
    }
}
