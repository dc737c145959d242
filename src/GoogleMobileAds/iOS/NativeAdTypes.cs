namespace GoogleMobileAds.iOS
{
    /// <summary>
    /// Instructs an AdLoader to load specific ad types.
    /// </summary>
    public struct NativeAdTypes
    {
        /// <summary>
        /// Each flag enables one ad type on its own, and a default struct enables none.
        /// </summary>
        public bool CustomTemplateAd;
        public bool AppInstallAd;
        public bool ContentAd;
    }
}
