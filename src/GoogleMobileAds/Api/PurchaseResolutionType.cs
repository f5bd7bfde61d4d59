namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An enum representing the different kinds in-app purchase resolution states that can be
    /// recorded.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The purchase failed. Customer should not be charged.
        /// </summary>
        Failure,

        /// <summary>
        /// The purchase was successful. Customer should be charged.
        /// </summary>
        Success,

        /// <summary>
        /// The purchase was cancelled. Customer should not be charged.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The product ID is not valid. Customer should not be charged.
        /// </summary>
        InvalidProduct
    }
}
