namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Stand-in for Google Mobile Ads' ad request; with no targeting set, it carries nothing.
    /// </summary>
    public class AdRequest
    {
        private AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
