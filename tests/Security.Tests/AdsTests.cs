using System;
using UnityEngine;
using Xunit;

public class AdsTests
{
    private static BaseAds Network(int adType) => adType == 0 ? MyAdManager.instance.unityAds : MyAdManager.instance.topOnAds;

    /// <summary>Asks the network for an ad of the type until its one-in-two-thousand draw lets it through.</summary>
    private static bool ClickPastTheDraw(BaseAds ads, int type, out string output)
    {
        bool shown = false;
        output = "";
        for (int i = 0; i < 200000 && !output.Contains("ShowAdReward return") && !output.Contains("ad not load finished"); i++)
        {
            output = Play.Output(() => shown = ads.ClickAds(type));
        }
        return shown;
    }

    [Fact]
    public void AtTheStartBothNetworksLoadAndAnAdAskedForPlaysToItsEndAndSavesItsType()
    {
        string output = Play.Output(() => Play.Start());
        Assert.Contains("加载完成 InterstitialVideo", output);
        Assert.Contains("TopOn: rewarded video security_rewarded_all loaded", output);

        foreach (int adType in new[] { 0, 1 })
        {
            PlayerPrefs.SetInt("adverName", -1);
            Assert.True(ClickPastTheDraw(Network(adType), 1, out string shown));
            Assert.Contains(adType == 0 ? "Unity Ads: InterstitialVideo plays to its end" : "TopOn: rewarded video security_rewarded_all plays to its end", shown);
            Assert.Equal(1, PlayerPrefs.GetInt("adverName"));
        }
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void AnAdAboveTypeOneShowsNothing(int adType)
    {
        Play.Start();
        string output = Play.Output(() => Assert.False(Network(adType).ClickAds(2)));
        Assert.DoesNotContain("plays to its end", output);
        Assert.Equal(0, PlayerPrefs.GetInt("adverName"));
    }

    [Fact]
    public void ANetworkMadeForTheOtherNetworkNumberLoadsNothingAndShowsNothing()
    {
        Play.Start();
        var topOn = new MaroonedTopOnAds(0);
        var unity = new MaroonedUnityAds(1);
        string output = Play.Output(() =>
        {
            topOn.InitAds();
            unity.InitAds();
        });
        Assert.DoesNotContain("loaded", output);
        Assert.False(topOn.TryShowAds(() => throw new InvalidOperationException()));
        Assert.False(ClickPastTheDraw(unity, 0, out string shown));
        Assert.Contains("ad not load finished unity", shown);
    }

    [Fact]
    public void APlainAdTypePlaysTheGroupBatAndDoublePairAndLetsThemGoFifteenSecondsLater()
    {
        Play.Start();
        string output = Play.Output(() => PolyAdsManager.instance.PlayVideoReword(10000));
        Assert.Contains("Ad reward groupBat -1\nUnity Ads: InterstitialVideo plays to its end\nAd reward double 1", output.Replace("\r", ""));

        Assert.DoesNotContain("Ad let go", Play.Output(() => Engine.Seconds(14.9f)));
        output = Play.Output(() => Engine.Seconds(0.2f));
        Assert.Contains("Ad let go groupBat", output);
        Assert.Contains("Ad let go double", output);
    }

    [Theory]
    [InlineData(10004, -9)]
    [InlineData(10006, -9)]
    [InlineData(10007, -7)]
    [InlineData(10003, -1)]
    [InlineData(12345, -1)]
    public void TheRewardIndexFollowsTheTypeAndIsNegatedForTheSecondAd(int type, int index)
    {
        Play.Start();
        string output = Play.Output(() => PolyAdsManager.instance.PlayVideoReword(type));
        Assert.Contains("Ad reward groupBat " + index, output);
        Assert.Contains("Ad reward double " + -index, output);
    }

    [Theory]
    [InlineData(AdsManager.ADTaskQuest)]
    [InlineData(AdsManager.ADTaskQuestBoss)]
    [InlineData(AdsManager.ADTaskQuestActivity)]
    [InlineData(AdsManager.ADXrsdWeatherNotChange)]
    [InlineData(AdsManager.ADXrsdWeatherChange)]
    public void QuestBossActivityAndWeatherTypesOnlyStartTheCooldown(int type)
    {
        Play.Start();
        Assert.DoesNotContain("Ad reward", Play.Output(() => PolyAdsManager.instance.PlayVideoReword(type)));
    }

    [Fact]
    public void OnIOSOnlyTheFirstStartSignsInAndTheLeaderboardButtonShowsTheAchievements()
    {
        string first = Play.Output(() =>
        {
            Play.Start(platform: "IPhonePlayer", saved: () => PlayerPrefs.SetInt("payTest", 1));
            Play.Load(2);
            Engine.Frame();
        });
        Assert.Contains("Game Center: signed in as Player (G:1000000001)", first);
        string shown = Play.Output(() => Play.Do("click leaderboardBtn"));
        Assert.Contains("Game Center leaderboard:", shown);
        Assert.Contains("Game Center achievements:", shown);
        Assert.Equal("_ _G:1000000001_Player__Player__playerImage_", Play.Find("Canvas").GetComponent<IOSManager>().userInfo);

        string second = Play.Output(() =>
        {
            Play.Start(platform: "IPhonePlayer", keepData: true);
            Play.Load(2);
            Engine.Frame();
        });
        Assert.DoesNotContain("signed in", second);
        shown = Play.Output(() => Play.Do("click leaderboardBtn"));
        Assert.DoesNotContain("Game Center leaderboard:", shown);
        Assert.Contains("Game Center achievements:", shown);
    }
}
