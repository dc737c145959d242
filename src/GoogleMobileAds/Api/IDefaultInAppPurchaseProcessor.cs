namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines a class that is responsible for handling completed in-app purchases. Implement this
    /// interface in order to safely process in-app purchases that happen outside of the ad lifecycle.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the result of a completed in-app purchase.
        /// </summary>
        /// <param name="result">
        /// The in-app purchase result object.
        /// </param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines if a given SKU is considered valid for the calling in-app billing service.
        /// </summary>
        /// <param name="sku">
        /// The product ID of the in-app purchase.
        /// </param>
        /// <returns>
        /// true if this is a valid purchase and allows the user to continue to the purchase flow;
        /// false otherwise.
        /// </returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the public key for your Android app with which you can initialize an in-app billing
        /// service.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
