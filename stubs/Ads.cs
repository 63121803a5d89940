// Stand-ins for the ad services: Google Mobile Ads (AdMob), Unity Ads, Chartboost and StartApp. An ad is ready once it
// is requested, loaded or cached (Unity Ads: after Initialize; StartApp loads by itself); showing one uses it up until
// the next request. Every show, and each banner show, hide and destroy, writes one line naming the network.
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        /// <summary>
        /// Fetches nothing and logs nothing here; the real LoadAd requests an ad over the network,
        /// and a banner that has loaded appears without a Show call.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
        }

        public void Show() => Debug.Log("AdMob banner shown");

        public void Hide() => Debug.Log("AdMob banner hidden");

        public void Destroy() => Debug.Log("AdMob banner destroyed");
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Destroy() => loaded = false;

        public void Show()
        {
            Debug.Log("AdMob interstitial shown");
            loaded = false;
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool ready;

        /// <summary>
        /// Ready at once here; in Unity Ads, Initialize only starts the SDK, and IsReady turns true
        /// later, once an ad has loaded.
        /// </summary>
        public static void Initialize(string gameId, bool testMode = false) => ready = true;

        public static bool IsReady() => ready;

        public static void Show()
        {
            Debug.Log("Unity Ads interstitial shown");
            ready = false;
        }

        public static class Banner
        {
            public static bool isLoaded { get; private set; }

            public static void Load() => isLoaded = true;

            public static void Show() => Debug.Log("Unity Ads banner shown");

            public static void Hide() => Debug.Log("Unity Ads banner hidden");
        }
    }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static void cacheInterstitial(CBLocation location) => cached.Add(location);

        public static bool hasInterstitial(CBLocation location) => cached.Contains(location);

        public static void showInterstitial(CBLocation location)
        {
            Debug.Log("Chartboost interstitial shown");
            cached.Remove(location);
        }
    }
}

public static class StartAppManager
{
    public static class StartAppInterstitialAd
    {
        public static bool IsReady() => true;
    }

    public static void ShowStartAppInterstitial() => Debug.Log("StartApp interstitial shown");
}
