using System;
using UnityEngine;
using Xunit;

public class AdsTests : SceneTest
{
    /// <summary>
    /// Every log line ends in a newline, so RemoveEmptyEntries drops the empty piece after the last
    /// one.
    /// </summary>
    static string[] Lines(string log) => log.Split('\n', StringSplitOptions.RemoveEmptyEntries);

    [Fact]
    public void BannersAndEachNetworksInterstitialShowWhenReady()
    {
        Add<AdsManager>("AdsManager");
        Engine.Frame();
        Assert.Equal(new[]
        {
            "Unity Ads banner shown", "Unity Ads banner hidden", "AdMob banner hidden", "AdMob banner shown",
            "AdMob interstitial shown", "AdMob interstitial shown", "Unity Ads interstitial shown", "Chartboost interstitial shown",
        }, Lines(Logged(() =>
        {
            AdsManager.ShowUnityBanner();
            AdsManager.HideUnityBanner();
            AdsManager.ShowAdmobBanner();
            AdsManager.ShowInterstialAd();
            AdsManager.ShowInterstialAd();
            AdsManager.UnityAdNormal();
            AdsManager.UnityAdNormal();
            AdsManager.ChartBoostAd();
        })));

        // Time is stopped first so that the test can see QuitAdCall set timeScale back to 1 on its
        // first frame.
        Time.timeScale = 0;
        Add<QuitAdCall>("QuitAdCall");
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Unity Ads interstitial shown\n", Logged(AdsManager.UnityAdNormal));
    }

    [Fact]
    public void SmartAdsFallsBackAsEachNetworkIsUsedUpAndCoversTheScreenForTwoSeconds()
    {
        Add<AdsManager>("AdsManager");
        var cover = new GameObject("Cover");
        cover.transform.parent = new GameObject("AdPannel") { tag = "AdPannel" }.transform;
        cover.SetActive(false);
        Engine.Frame();
        Assert.Equal(new[] { "AdMob interstitial shown", "Unity Ads interstitial shown", "Chartboost interstitial shown" },
            Lines(Logged(() =>
            {
                AdsManager.smartAds();
                AdsManager.smartAds();
                AdsManager.smartAds();
            })));
        Assert.True(cover.activeSelf);
        // The cover is still up after 115 frames and down by 125, which brackets the two seconds
        // in the test name.
        Frames(115);
        Assert.True(cover.activeSelf);
        Frames(10);
        Assert.False(cover.activeSelf);

        // With time stopped, the cover still comes down within 125 frames, so its timer doesn't
        // wait on timeScale.
        Time.timeScale = 0;
        AdsManager.smartAds();
        Assert.True(cover.activeSelf);
        Frames(125);
        Assert.False(cover.activeSelf);
    }
}
