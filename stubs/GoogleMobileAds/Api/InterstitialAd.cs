using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Stand-in for Google Mobile Ads' interstitial. No network is used, so a request loads at
    /// once; showing is one printed line, and a shown ad is spent until it is loaded again.
    /// </summary>
    public class InterstitialAd
    {
        private string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            Engine.Print("Google interstitial " + adUnitId + " shown");
        }
    }
}
