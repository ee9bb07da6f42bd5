using GoogleMobileAds.Api;
using ChartboostSDK;
using UnityEngine.Advertisements;

/// <summary>
/// Plain class rather than a component, like GameManager, so the interstitial it loads outlives
/// the scene that asked for it.
/// </summary>
public class ShowAds {
	private static ShowAds instance;
	// No real ad unit id is known; this placeholder stands in for the game's.
	private const string admobInterstitialId = "admob-interstitial-placeholder";
	private InterstitialAd interstitial;

	/// <summary>
	/// Private, so the only instance comes from Instance. It requests the first interstitial.
	/// </summary>
	private ShowAds() {
		InitializeAdmobInterstitial();
	}
	/// <summary>
	/// Created on first access; nothing locks here, so use it from the main thread only.
	/// </summary>
	public static ShowAds Instance {
		get {
			if(instance == null) {
				instance = new ShowAds();
			}
			return instance;
		}
	}

	public void InitializeAdmobInterstitial() {
		interstitial = new InterstitialAd(admobInterstitialId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public void ShowAdmobInterstitial() {
		if(interstitial.IsLoaded()) {
			interstitial.Show();
		}
	}

	public void ShowChartboost() {
		Chartboost.showInterstitial(CBLocation.Default);
	}

	public void ShowUnityAd() {
		if(Advertisement.IsReady()) {
			Advertisement.Show();
		}
	}
}
