/*
 * Walks the player through one chocolate step in a fixed order. The bucket slides in and btn0
 * unlocks. Pressing it raises the cutter and makes four chocolate pieces draggable one after
 * another, and placing the fourth unlocks btn1. btn1 lights the fire and unlocks the first button
 * again. Pressing that lowers the cutter and runs blendChoco, after which the next button appears.
 * btnCount selects which press btnAction is handling, and chocPiec counts placed pieces.
 */
using UnityEngine;
using System.Collections;

public class Scene3 : MonoBehaviour {
	
	int btnCount;
	int chocPiec;
	/// <summary>
	/// The first four entries hold target local x values for pieces 0 to 3 and the last four hold
	/// their y values, so piece i uses chocPos[i] and chocPos[i + 4].
	/// </summary>
	float[] chocPos = {5.646355f,5.055808f,4.293023f,3.739388f,0.8968549f,0.5769774f,0.6877041f,0.7984309f};

    void Start() {
        chocPiec=0;
		btnCount = 0;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		indication_Off(0);
		indication_Off(1);
		indication_Off(2);
		GameObject.Find("btn0").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btn1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("collider").GetComponent<BoxCollider2D>().enabled = false;
		StartCoroutine(moveBucket());
    }
	 
	 IEnumerator moveBucket() {
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("Bucket"),iTween.Hash("x",-2.625919f,"time", 1,"easetype",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(1);
		indication_On(btnCount);
		GameObject.Find("btn"+btnCount).GetComponent<tk2dButton>().enabled = true;
	 }
	 
	 void btnAction() {
		GameObject.Find("btn"+btnCount).GetComponent<tk2dButton>().enabled = false;
		indication_Off(btnCount);
		if(btnCount==0) {
			iTween.MoveTo(GameObject.Find("Cutter"),iTween.Hash("y",1,"time", 1.5f,"easetype",iTween.EaseType.linear));
			// Renaming btn0 to btn2 lets the later lookup of "btn" + btnCount, with btnCount at 2,
			// find this same button again, both when the last step is unlocked and when it is
			// pressed.
			GameObject.Find("btn"+btnCount).transform.name="btn2";
			btnCount++;
			Invoke("attachDrag",1.5f);
		}
		else
		if(btnCount==1) {
			GameObject.Find("btn"+btnCount).GetComponent<tk2dSprite>().SetSprite(
            GameObject.Find("btn"+btnCount).GetComponent<tk2dSprite>().GetSpriteIdByName("on"));
			GameObject.Find("fireParticles0").GetComponent<ParticleSystem>().Play();
			GameObject.Find("fireParticles1").GetComponent<ParticleSystem>().Play();
			btnCount++;
			indication_On(0);
			// btnCount is now 2, so this enables the button renamed in the first step, paired with
			// indicator 0.
			GameObject.Find("btn"+btnCount).GetComponent<tk2dButton>().enabled = true;
		}
		else
		if(btnCount==2) {
			indication_Off(0);
			iTween.MoveTo(GameObject.Find("Cutter"),iTween.Hash("y",-0.1009283f,"time", 1.5f,"easetype",iTween.EaseType.linear));
			StartCoroutine(blendChoco());
		}
	 }
	 
	 IEnumerator blendChoco() {
		yield return new WaitForSeconds(1.8f);
		GameObject.Find("chocoSprink").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("chocoSprink").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("timer").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("timer").GetComponent<tk2dSpriteAnimator>().Play();
		yield return new WaitForSeconds(1);
		GameObject.Find("stain0").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		iTween.ScaleTo(GameObject.Find("stain1"),iTween.Hash("y",1,"time", 7,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("stain2"),iTween.Hash("y",1,"time", 7,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(7);
		GameObject.Find("fireParticles0").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("fireParticles1").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("btn1").GetComponent<tk2dSprite>().SetSprite(
            GameObject.Find("btn1").GetComponent<tk2dSprite>().GetSpriteIdByName("off"));
		
		 GameObject.Find("chocoSprink").GetComponent<tk2dSpriteAnimator>().Stop();
		 GameObject.Find("chocoSprink").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		 GameObject.Find("timer").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("timer").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = true;
	 }
	 
	public void movePieces() {
		// For example, the first release moves choco0 to (5.646355, 0.8968549) in local space over
		// 0.2 seconds, and then chocPiec becomes 1.
		iTween.MoveTo(GameObject.Find("choco"+chocPiec),iTween.Hash("x",chocPos[chocPiec],"y",chocPos[chocPiec+4],"time", 0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		chocPiec++;
		// Pieces 1 to 3 get Drag attached 0.9 seconds after the previous piece is placed. After
		// the fourth, chocPiec is 4, and btnCount, already 1 from the first press, unlocks btn1.
		if(chocPiec<=3) 
			Invoke("attachDrag",0.9f);
		else
		if(chocPiec==4) {
			indication_On(btnCount);
			GameObject.Find("btn"+btnCount).GetComponent<tk2dButton>().enabled = true;
		}
	}
	
	void attachDrag() {
		// Each piece gets its own Drag, whose ActionUpEvent calls movePieces, which chains to the
		// next piece.
		GameObject.Find("choco"+chocPiec).AddComponent<Drag>().ActionUpEvent += movePieces;
		GameObject.Find("choco"+chocPiec).AddComponent<ScaleBtnEffect>();
	}
	
	void next() {
		Application.LoadLevel(2);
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
