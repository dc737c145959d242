namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The platform-specific result of a given in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the unique product identifier associated with this purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Calling this method will finish the in-app purchase flow and inform the in-app billing
        /// service that the purchase was successful.
        /// </summary>
        void FinishPurchase();
    }
}
