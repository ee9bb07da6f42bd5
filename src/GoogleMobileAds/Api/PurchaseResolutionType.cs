namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Purchase resolution types. Denotes the outcome of an attempted purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failed purchase resolution type.
        /// </summary>
        Failure,

        /// <summary>
        /// Successful purchase resolution type.
        /// </summary>
        Success,

        /// <summary>
        /// Cancelled purchase resolution type.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Invalid product purchase resolution type.
        /// </summary>
        InvalidProduct
    }
}
