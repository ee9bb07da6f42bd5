/*
 * Moves three dots to fixed x positions one second apart. After 3 more seconds it calls ShowAds
 * and increments GameManager.Instance.adCount to pick the next level: the first pass loads level 3
 * and the second loads level 8.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
	 
	 private int dotCount;
	 float[] dotPos = {1.455f,1.701f, 1.979f};

    void Start() {
		ShowAds.Instance.ShowAdmobInterstitial();
		StartCoroutine(load());
    }
	 
	 IEnumerator load() {
		iTween.MoveTo(GameObject.Find("dot0"),iTween.Hash("x",dotPos[0],"time", 1.5f,"easetype",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("dot1"),iTween.Hash("x",dotPos[1],"time", 1.5f,"easetype",iTween.EaseType.easeOutBack));

		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("dot2"),iTween.Hash("x",dotPos[2],"time", 1.5f,"easetype",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(3);
		ShowAds.Instance.InitializeAdmobInterstitial();
		GameManager.Instance.adCount++;
		// For any count other than 1 or 2 no level is loaded here; MainMenu and Ending set the
		// count back to 0.
		if(GameManager.Instance.adCount == 1)
			Application.LoadLevel(3);
		else
		if(GameManager.Instance.adCount == 2)
			Application.LoadLevel(8);
	 }
	 
    void Update () {
    }
}
