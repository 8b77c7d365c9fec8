// Stand-in of the Google Mobile Ads plug-in's API (not the plug-in's code): no ad network is reached.
// An ad is loaded as soon as it is requested, and showing one writes a line to standard output.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        bool childDirected;
        readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        public class Builder
        {
            readonly AdRequest request = new AdRequest();

            public Builder TagForChildDirectedTreatment(bool tag)
            {
                request.childDirected = tag;
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                request.extras[key] = value;
                return this;
            }

            public AdRequest Build()
            {
                return request;
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Uses the ad up: IsLoaded is false until the next LoadAd.
        /// </summary>
        public void Show()
        {
            Console.WriteLine("[Ads] interstitial " + adUnitId + " shown");
            loaded = false;
        }

        /// <summary>
        /// Releases the ad: IsLoaded is false from now on.
        /// </summary>
        public void Destroy()
        {
            loaded = false;
        }
    }

    public class BannerView
    {
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void Show()
        {
            Console.WriteLine("[Ads] banner shown at " + position);
        }

        public void Hide()
        {
            Console.WriteLine("[Ads] banner hidden");
        }
    }

    public class RewardBasedVideoAd
    {
        bool loaded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            Console.WriteLine("[Ads] rewarded video shown");
            loaded = false;
        }
    }
}
