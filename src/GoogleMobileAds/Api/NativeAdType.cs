namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Different native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A native ad with no assets. (NSNull value)
        /// </summary>
        CustomTemplate
    }
}
