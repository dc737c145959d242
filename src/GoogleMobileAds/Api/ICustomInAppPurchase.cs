namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface used to process custom (non-SKU-based) in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the unique product identifier for this purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution for this purchase and gives immediate feedback to the user.
        /// </summary>
        /// <param name="resolution">
        /// The resolution result for the purchase.
        /// </param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
