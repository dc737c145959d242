/*
 * Platform banner contract: a view is created from ad unit, size and screen position, filled by
 * LoadAd, shown, hidden or destroyed, while events report loading, failure, opening, closing and
 * leaving the app.
 */
using System;

namespace GoogleMobileAds.Common
{
    using Api;
    internal interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
