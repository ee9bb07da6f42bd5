namespace GoogleMobileAds.iOS {
  // Wrapper for GADAdLoaderAdTypes.
  public struct NativeAdTypes {
    // True when this ad loader loads GADCustomNativeAdTemplate ads.
    public bool CustomTemplateAd;

    // True when this ad loader loads GADNativeAppInstallAd ads.
    public bool AppInstallAd;

    // True when this ad loader loads GADNativeContentAd ads.
    public bool ContentAd;
  }
}
