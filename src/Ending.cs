/*
 * Plays the closing scene. A truck drives in for 2 seconds while its two tyres spin. The ending
 * coroutine then stops the tyres and the truck sound, plays the final sound and particles, and
 * grows and enables the replay and home buttons in turn. Start hides both buttons by scaling them
 * to zero, so that they can scale up to 1 later. replay clears GameManager.Instance.adCount before
 * loading level 2, while home loads level 0 without touching it.
 */
using UnityEngine;
using System.Collections;

public class Ending : MonoBehaviour {

    void Start() {
		ShowAds.Instance.ShowChartboost();
		GameObject.Find("replayBtn").transform.localScale = new Vector2(0,0);
		GameObject.Find("homeBtn").transform.localScale = new Vector2(0,0);
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",-2.28f,"time", 2,"easetype",iTween.EaseType.linear));
		// The tyre rotation is given 10 seconds, longer than the 2-second drive. ending pauses it
		// when the truck arrives, so the tyres stop turning in the middle of the tween.
		iTween.RotateTo(GameObject.Find("tyr0"), iTween.Hash("z",-1500,"time", 10,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("tyr1"), iTween.Hash("z",-1500,"time", 10,"easetype", iTween.EaseType.linear));	
		StartCoroutine(ending());
    }
	 
	 /// <summary>
	 /// Shows the ending in stages. Each button is scaled in before it is enabled, and ScaleBtnEffect
	 /// is added last so it acts on a fully grown button.
	 /// </summary>
	 IEnumerator ending() {
		yield return new WaitForSeconds(2);
		iTween.Pause(GameObject.Find("tyr0"));
		iTween.Pause(GameObject.Find("tyr1"));
		GameObject.Find("truckSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
		GameObject.Find("finalParticles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.3f);
		iTween.ScaleTo(GameObject.Find("replayBtn"),iTween.Hash("x",1,"y",1,"time", 1,"easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(GameObject.Find("homeBtn"),iTween.Hash("x",1,"y",1,"time", 1,"easetype", iTween.EaseType.easeOutBack));
		GameObject.Find("bellSound").GetComponent<AudioSource>().Play();
		GameObject.Find("bellSound").GetComponent<AudioSource>().Play();
		GameObject.Find("replayBtn").GetComponent<BoxCollider2D>().size = new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("replayBtn").GetComponent<tk2dButton>().enabled = true;
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("homeBtn").GetComponent<tk2dButton>().enabled = true;
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("replayBtn").AddComponent<ScaleBtnEffect>();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("homeBtn").AddComponent<ScaleBtnEffect>();
	 }
	 
	 void replay() {
	 	// Resetting adCount makes Loading.load count from 1 again on the next pass.
	 	GameManager.Instance.adCount = 0;
	 	Application.LoadLevel(2);
	 }
	 
	 void home() {
	 	Application.LoadLevel(0);
	 }
	 
	 void ratebtnaction() {
	 	Application.OpenURL("https://play.google.com/store/apps/details?id=com.daltalix.chocolate.coins.factory");
	 }
	 
    void Update() {
	 	 
    }
}
