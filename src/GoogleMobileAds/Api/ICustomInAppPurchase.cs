namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface representing a custom in-app purchase which resulted in the presentation of
    /// an ad provided by Google.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID associated with the attribution event that presented this ad.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records whether or not the ad presented for this attribution was successfully attributed.
        /// </summary>
        /// <param name="resolution">The type of resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
