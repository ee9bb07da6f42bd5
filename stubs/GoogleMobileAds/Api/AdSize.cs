namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Stand-in for Google Mobile Ads' banner size: only the type, which IBannerClient names.
    /// </summary>
    public class AdSize
    {
    }
}
