namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the result of a completed in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product identifier associated with the in-app purchase.
        /// </summary>
        /// <value> The product identifier. </value>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase.
        /// </summary>
        void FinishPurchase();
    }
}
