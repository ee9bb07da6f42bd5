namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Default in-app purchase implementation interface. Defines the process for completing and
    /// tracking default in-app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the completed in-app purchase.
        /// </summary>
        /// <param name="result"> The result of a completed in-app purchase. </param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Validates an in-app purchase.
        /// </summary>
        /// <returns> A boolean indicating purchase validity. </returns>
        /// <param name="sku"> The purchase's stock keeping unit. </param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the public key used to verify purchases on Android.
        /// </summary>
        /// <value> The Android public key. </value>
        string AndroidPublicKey { get; }
    }
}
