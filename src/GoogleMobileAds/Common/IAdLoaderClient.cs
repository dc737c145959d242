/*
 * Ad loader contract: LoadAd takes a request, and events report failure or a loaded custom
 * template ad.
 */
using System;

namespace GoogleMobileAds.Common
{
    using Api;
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
