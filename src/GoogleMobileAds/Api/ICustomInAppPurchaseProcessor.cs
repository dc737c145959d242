namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines a class that is responsible for handling custom in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes a custom in-app purchase.
        /// </summary>
        /// <param name="purchase">
        /// The in-app purchase to be processed.
        /// </param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
