/*
 * Declares the platform client for a native express ad view, with the same lifecycle as a banner:
 * created with a unit ID, size and position, then loaded, shown, hidden and destroyed, plus load,
 * failure, open, close and leave-application events.
 */
using System;
using UnityEngine;

namespace GoogleMobileAds.Common {
    internal interface INativeExpressAdClient {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateNativeExpressAdView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
                                       GoogleMobileAds.Api.AdPosition position);

        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        void ShowNativeExpressAdView();

        void HideNativeExpressAdView();

        void DestroyNativeExpressAdView();
    }
}
