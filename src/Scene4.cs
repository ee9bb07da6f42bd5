/*
 * Runs a pour-and-cut step. The tray slides in, and pressing the button pours chocolate that fades
 * in layr0 and then layr1, after which a knife becomes draggable. Each release starts repeated
 * cutting passes that fade layr1 out and fade choc in. When layr1 is nearly gone, the knife and
 * tray leave. The shared GameManager.Instance.sceneCount then decides between loading level 3 and
 * showing the next button, as FreezeChoclate does with its own levels.
 */
using UnityEngine;
using System.Collections;

public class Scene4 : MonoBehaviour {
	 
	 private int layrCount;
	 
    void Start()    {
        layrCount = 0;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		indication_Off(0);
		indication_Off(1);
		GameObject.Find("btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("collider").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find("layr0").GetComponent<tk2dSprite>().color= new Color(1,1,1,0);
		GameObject.Find("layr1").GetComponent<tk2dSprite>().color= new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("tray"),iTween.Hash("x",1.03825f,"time", 1,"easetype",iTween.EaseType.linear,"oncomplete","enableButton","oncompletetarget",gameObject));
		GameObject.Find("comingSound").GetComponent<AudioSource>().Play();
    }
	 
	 IEnumerator enableButton() {
		yield return new WaitForSeconds(1);
		indication_On(0);
		GameObject.Find("btn").GetComponent<tk2dButton>().enabled = true;
	 }
	 
	 void btnAction() {
		indication_Off(0);
		GameObject.Find("btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("chocParticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pouringSound").GetComponent<AudioSource>().Play();
		StartCoroutine(showLayers());
	 }
	 
	 IEnumerator showLayers() {
		// Each call waits 0.4 seconds and either raises the current layer's alpha by 0.18 or, once
		// it reaches 1, moves to the next layer, then restarts itself. From alpha 0 a layer takes
		// six steps: 0.18, 0.36, 0.54, 0.72, 0.90, 1.08.
		if(layrCount<2) {
			yield return new WaitForSeconds(0.4f);
			if(GameObject.Find("layr"+layrCount).GetComponent<tk2dSprite>().color.a<1) {
				GameObject.Find("layr"+layrCount).GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("layr"+layrCount).GetComponent<tk2dSprite>().color.a+0.18f);
				StartCoroutine(showLayers());
			}
			else {
				layrCount++;
				StartCoroutine(showLayers());
			}
		}
		else {
			yield return new WaitForSeconds(1);
			// layrCount is set back to 1 so that the cutting passes in moveKnife work on layr1.
			layrCount = 1;
			GameObject.Find("chocParticles").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("pouringSound").GetComponent<AudioSource>().Stop();
			iTween.MoveTo(GameObject.Find("knife"),iTween.Hash("x",2.999169f,"y",1,"time", 1,"easetype",iTween.EaseType.easeOutBack));
			Invoke("attachDrag",1);
		}
	 }
	 
	 void attachDrag() {
		GameObject.Find("knife").AddComponent<Drag>().ActionUpEvent += MoveKnife;
		GameObject.Find("knife").AddComponent<ScaleBtnEffect>();
	 }
	 
	 public void MoveKnife() {
		// Moves the knife to the cutting start point over 0.2 seconds, the same delay moveKnife
		// waits before its first pass.
		iTween.MoveTo(GameObject.Find("knife"),iTween.Hash("x",4.77f,"y",-1.677328f,"time", 0.2f,"easetype",iTween.EaseType.linear));
		StartCoroutine(moveKnife());
	 }
	 
	 /// <summary>
	 /// Each pass slides the knife left and back over about 1.2 seconds, takes 0.05 and then 0.15
	 /// off layr1's alpha, and adds 0.2 to choc. Starting near 1.08, the alpha goes to about 1.03,
	 /// 0.88, 0.83, 0.68 and so on, until a pass leaves it near 0.03. That is below 0.1, which ends
	 /// the cutting.
	 /// </summary>
	 IEnumerator moveKnife() {
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("knifeSound").GetComponent<AudioSource>().Play();
		 iTween.MoveTo(GameObject.Find("knife"),iTween.Hash("x",-1.95f,"time", 0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		// The new alpha is computed from layr1 while layrCount picks the target; layrCount is 1
		// here, so both refer to the same sprite.
		GameObject.Find("layr"+layrCount).GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("layr1").GetComponent<tk2dSprite>().color.a-0.05f);
		 iTween.MoveTo(GameObject.Find("knife"),iTween.Hash("x",4.77f,"time", 0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		if(GameObject.Find("layr1").GetComponent<tk2dSprite>().color.a>0.1) {
			Debug.Log("123");
			GameObject.Find("layr1").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("layr1").GetComponent<tk2dSprite>().color.a-0.15f);
			GameObject.Find("choc").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("choc").GetComponent<tk2dSprite>().color.a+0.2f);
			StartCoroutine(moveKnife());
		}
		else
		if(GameObject.Find("layr1").GetComponent<tk2dSprite>().color.a<0.1) {
			StopCoroutine(moveKnife());
			GameObject.Find("knifeSound").GetComponent<AudioSource>().Stop();
			 iTween.MoveTo(GameObject.Find("knife"),iTween.Hash("x",2.999169f,"y",1,"time", 1,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(1);
			 iTween.MoveTo(GameObject.Find("knife"),iTween.Hash("x",10,"time", 1,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(1.5f);
			iTween.MoveTo(GameObject.Find("tray"),iTween.Hash("x",10,"time", 1,"easetype",iTween.EaseType.linear));
			GameObject.Find("goingSound").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1);
			// Counts 1 and 2 load level 3. The third increment resets the count to 0, plays the
			// finishing particles and sound, and shows the next button after 2 seconds.
			GameManager.Instance.sceneCount++;
			if(GameManager.Instance.sceneCount<=2)
				Application.LoadLevel(3);
			else
			{
				GameManager.Instance.sceneCount = 0;
				indication_Off(0);
				GameObject.Find("btn").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("finalParticles").GetComponent<ParticleSystem>().Play();
				GameObject.Find("wellSound").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(2);
				GameObject.Find("nextButton").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
				GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = true;
			}
		}
	 }

	 
	 void next() {
		Application.LoadLevel(4);
	 }
	 
	 void indication_On(int ind) {
		GameObject.Find("indicat"+ind).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		}
		 
	void indication_Off(int ind) {
		GameObject.Find("indicat"+ind).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		}
	 
    void Update() {
	 	 
    }
}
