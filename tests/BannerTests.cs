/*
 * Checks the banner scripts against the AdmobAd stub's call counters: each test builds a script,
 * zeroes a counter and advances the simulated clock. Because the AdmobAd singleton keeps its
 * counts from test to test, each counter is reset right before the clock moves.
 */
using UnityEngine;
using Xunit;

public class BannerTests : SceneTest
{
    readonly AdmobAd ad = AdmobAd.Instance();

    /// <summary>
    /// The three Controller statics are set before the object is built, so the script's Start sees
    /// them when Advance runs it; during play it expects one hide a second, 3 in 3 s.
    /// </summary>
    int HidesIn3s(bool canPlay, bool fuel, bool crashed)
    {
        (Controller.canPlay, Controller.fuel, Controller.crashed) = (canPlay, fuel, crashed);
        new GameObject("Banner").AddComponent<Admob_Banner_Hide>();
        ad.hidden = 0;
        Time.Advance(3);
        return ad.hidden;
    }

    [Fact]
    public void BannerIsHiddenOnceASecondDuringPlay() => Assert.Equal(3, HidesIn3s(true, true, false));

    [Theory, InlineData(false, true, false), InlineData(true, false, false), InlineData(true, true, true)]
    public void BannerStaysWithoutPlayOrFuelOrAfterACrash(bool canPlay, bool fuel, bool crashed) =>
        Assert.Equal(0, HidesIn3s(canPlay, fuel, crashed));

    [Fact]
    public void BannerRefreshesEvery30sUntilALevelLoad()
    {
        new GameObject("Banner").AddComponent<Admob_Banner_Refresh>();
        ad.refreshed = 0;
        Time.Advance(29.5f);
        Assert.Equal(0, ad.refreshed);
        // The clock ends 60 s after the build, and a wake at exactly 60 s still counts because
        // Advance resumes waits ending at or before its end time, giving refreshes at 30 s and 60
        // s.
        Time.Advance(30.5f);
        Assert.Equal(2, ad.refreshed);
        Application.LoadLevel("Race");
        Time.Advance(60);
        Assert.Equal(2, ad.refreshed);
    }

    [Fact]
    public void RefreshAdsEvery60sOrItsSetTimeAcrossLevelLoads()
    {
        new GameObject("Ads").AddComponent<RefreshAds>();
        new GameObject("Ads10").AddComponent<RefreshAds>().RefreshTime = 10;
        ad.refreshed = 0;
        // Over 55 s the 10 s object refreshes at 10, 20, 30, 40 and 50 s, which makes 5, and the
        // 60 s one has not refreshed yet.
        Time.Advance(55);
        Assert.Equal(5, ad.refreshed);
        Application.LoadLevel("Race");
        Time.Advance(5);
        Assert.Equal(7, ad.refreshed); // the 10 s one's sixth and the default one's first, at 60 s
    }
}
