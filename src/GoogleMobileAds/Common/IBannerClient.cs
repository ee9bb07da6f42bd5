using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Per-platform banner wrapper; the events report loading results and how the user interacts
    /// with the ad, from opening an overlay to leaving the app.
    /// </summary>
    interface IBannerClient
    {
        // Raised when an ad is successfully received.
        event EventHandler<EventArgs> OnAdLoaded;
 
        // Raised when an ad has failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
 
        // Raised when an ad opened an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;
 
        // Raised when the user is about to return to the application after clicking on an ad.
        event EventHandler<EventArgs> OnAdClosed;
 
        // Raised when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;
 
        // Creates a banner view with the specified adUnitId, size, and position.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
 
        // Loads an ad.
        void LoadAd(AdRequest request);
 
        // Shows the banner view on the screen.
        void ShowBannerView();
 
        // Hides the banner view from the screen.
        void HideBannerView();
 
        // Destroys the banner view & cleans up resources.
        void DestroyBannerView();
    }
}
