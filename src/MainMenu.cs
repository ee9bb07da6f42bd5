/*
 * Shows the main menu. It resets GameManager.Instance.adCount to 0, drops the title in with a
 * bounce after 0.5 seconds, and keeps the play and rate buttons at zero scale until initiate grows
 * and enables them. play loads level 2, and ratebtnaction opens a fixed URL.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {
	 
    void Start() {
		GameManager.Instance.adCount = 0;
		iTween.MoveTo(GameObject.Find("title"),iTween.Hash("y",1.622835f,"delay",0.5f,"time", 1,"easetype",iTween.EaseType.easeOutBounce));
		GameObject.Find("title").AddComponent<DownArrowEffect>();
		// Zero scale hides the buttons and gives the ScaleTo calls in initiate a starting size to
		// grow from.
		GameObject.Find("playBtn").transform.localScale = new Vector2(0,0);
		GameObject.Find("rateBtn").transform.localScale = new Vector2(0,0);
		StartCoroutine(initiate());
    }
	 
	 /// <summary>
	 /// The buttons scale in for 1 second, are enabled after that second, and get ScaleBtnEffect 0.5
	 /// seconds later.
	 /// </summary>
	 IEnumerator initiate() {
		yield return new WaitForSeconds(1);
		iTween.ScaleTo(GameObject.Find("playBtn"),iTween.Hash("x",1,"y",1,"time", 1,"easetype", iTween.EaseType.easeOutBack));
		iTween.ScaleTo(GameObject.Find("rateBtn"),iTween.Hash("x",1,"y",1,"time", 1,"easetype", iTween.EaseType.easeOutBack));
		GameObject.Find("bellSound").GetComponent<AudioSource>().Play();
		GameObject.Find("bellSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1);
		GameObject.Find("playBtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("rateBtn").GetComponent<tk2dButton>().enabled=true;
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("playBtn").AddComponent<ScaleBtnEffect>();
		GameObject.Find("rateBtn").AddComponent<ScaleBtnEffect>();
	 }
	 
	 void play() {
		Application.LoadLevel(2);
	 }
	 
	 void ratebtnaction() {
	 	Application.OpenURL("https://play.google.com/store/apps/details?id=com.daltalix.chocolate.coins.factory");
	 }
	 
    void Update() {
	 	 
    }
}
