namespace GoogleMobileAds.Api
{
    /// <summary>
    /// In-app purchase custom implementation interface. Defines the process for completing and
    /// tracking in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the in-app purchase.
        /// </summary>
        /// <param name="purchase"> Purchase data associated with this in-app purchase. </param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
