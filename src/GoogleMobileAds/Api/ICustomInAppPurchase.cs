namespace GoogleMobileAds.Api
{
    /// <summary>
    /// In-app purchase custom implementaiton interface. Stores your in-app purchase results and
    /// defines retrieval methods.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product identifier associated with this purchase.
        /// </summary>
        /// <value> The product identifier. </value>
        string ProductId { get; }

        /// <summary>
        /// Records the purchase resolution.
        /// </summary>
        /// <param name="resolution"> The purchase resolution type. </param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
