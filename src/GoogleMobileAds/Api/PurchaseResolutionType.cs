namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The type of resolution for a given purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// An error occurred with this purchase and it was not processed correctly.
        /// </summary>
        Failure = 0,

        /// <summary>
        /// The purchase was successfully processed and should be granted to the user.
        /// </summary>
        Success = 1,

        /// <summary>
        /// The purchase was cancelled, either programatically or explicitly by the user.
        /// </summary>
        Cancelled = 2,

        /// <summary>
        /// The product ID specified by the in-app purchase is invalid and the purchase cannot
        /// be processed.
        /// </summary>
        InvalidProduct = 3
    }
}
