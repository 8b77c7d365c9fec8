/*
 * Declares an ad loader client that loads from a request and raises custom native template loaded
 * or failed events.
 */
using System;
using UnityEngine;

namespace GoogleMobileAds.Common {
    internal interface IAdLoaderClient {
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs>
              OnCustomNativeTemplateAdLoaded;

        void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }
}
