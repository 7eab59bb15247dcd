/*
 * Builds one object tagged "UI" that carries AdManager, AdController and the three network
 * listeners, then redirects Console output so every line the ad networks print can be asserted on.
 * Each test starts from a reset engine and AdConstants set to known ids with all other string
 * fields blanked. Change runs 0.1 s of frames, sets AdConstants.currentState and calls
 * AdManager.ChangeState. It returns the whole output so far, not only what that call printed. The
 * tests read the per-screen priority strings from that text and from AdConstants statics: "0"
 * hides the banner, and the lower number is tried first.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Per screen state, the banner and one video ad by the priorities in AdConstants.
public class AdTests : IDisposable
{
    /// <summary>
    /// Kept so Dispose can give the console back after the constructor redirects it.
    /// </summary>
    private readonly TextWriter stdout = Console.Out;
    private readonly StringWriter output = new StringWriter();
    private readonly GameObject ui;

    public AdTests()
    {
        // AdConstants and the engine host are static and shared by all tests, so both are reset
        // before any object is built.
        EngineHost.Reset();
        ResetAdConstants();
        ui = new GameObject("UI");
        ui.tag = "UI";
        ui.AddComponent<AdManager>();
        ui.AddComponent<AdController>();
        ui.AddComponent<AdmobAdListener>();
        ui.AddComponent<UnityAdListener>();
        ui.AddComponent<FacebookAdListener>();
        // Redirected only after the object is built, so anything printed while the components are
        // added is not in output.
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(stdout);
    }

    private static void ResetAdConstants()
    {
        // GetFields with no flags returns every public field, static ones included. Every string
        // field, including priorities a test does not set, becomes empty. Only then are the ids
        // the assertions look for written back.
        foreach (var field in typeof(AdConstants).GetFields())
            if (field.FieldType == typeof(string))
                field.SetValue(null, string.Empty);
        AdConstants.admobBannerUnitId = "banner-unit";
        AdConstants.admobUnitID = "interstitial-unit";
        AdConstants.unityVideoZone = "video";
        AdConstants.unityRewardedZone = "rewardedVideo";
        AdConstants.facebookInterstitalID = "placement";
        AdConstants.developerAccountLink = "http://developer";
        AdConstants.promotedGameLink = "http://promoted";
        AdConstants.showAd = false;
        AdConstants.isRewardedAd = false;
        AdConstants.sawRewardedAd = false;
        // The rewarded test starts from these 10 coins and expects 20 after one finished video.
        AdConstants.testCoins = 10;
        AdConstants.moreGamesPreferenceItem = 1;
        AdConstants.adGlobalPriority = 0;
        AdConstants.onGameoverIsGlobalPriorityOn = 0;
        // Starting at 0 lets the pause test tell a real update, which is Time.time after 0.1 s and
        // so above 0, from no update.
        AdConstants.timeWhenLastAdShowed = 0;
    }

    // Runs a few frames (Start preloads the AdMob interstitial), then changes the ad state.
    private string Change(AdConstants.States state)
    {
        // Output is cumulative, so a second Change returns the first call's lines too. The banner
        // and global-priority tests rely on this.
        EngineHost.Run(0.1f);
        AdConstants.currentState = state;
        ui.GetComponent<AdManager>().ChangeState();
        return output.ToString();
    }

    private static int Count(string text, string line)
    {
        // Escaping keeps the parentheses in expected lines literal. Matches counts non-overlapping
        // occurrences.
        return Regex.Matches(text, Regex.Escape(line)).Count;
    }

    [Fact]
    public void ScreenShowsItsBannerAndOnlyTheFirstVideo()
    {
        // With pause priorities banner 1, Audience Network 2 and Unity 3, the banner and the
        // Audience Network video show. The Unity video does not, because only the first video by
        // priority is shown.
        AdConstants.onPauseBanner = "1";
        AdConstants.onPauseFacebookAd = "2";
        AdConstants.onPauseUnityVideo = "3";

        string text = Change(AdConstants.States.OnPause);

        Assert.Contains("AdMob: banner shown (unit banner-unit", text);
        Assert.Contains("Audience Network: interstitial shown", text);
        Assert.DoesNotContain("Unity Ads", text);
        Assert.False(AdConstants.showAd);
        Assert.Equal(Time.time, AdConstants.timeWhenLastAdShowed);
        Assert.True(AdConstants.timeWhenLastAdShowed > 0);
    }

    [Fact]
    public void BannerPriorityZeroHidesTheBanner()
    {
        AdConstants.onMainMenuBanner = "1";
        AdConstants.onPlayingBanner = "0";

        Change(AdConstants.States.OnMainMenu);
        string text = Change(AdConstants.States.OnPlaying);

        // (.|\n)* lets the match span lines, so this checks that "banner shown" comes before
        // "banner hidden" in the combined text. A single "banner loaded" means the switch to
        // priority "0" did not load the banner again.
        Assert.Matches("banner shown(.|\n)*banner hidden", text);
        Assert.Equal(1, Count(text, "AdMob: banner loaded"));
    }

    [Fact]
    public void GameOverWithGlobalPriorityRotatesWhichAdComesFirst()
    {
        // Traced through the cumulative text: at counter 1 the first game over shows only Audience
        // Network (priority "1") and the counter becomes 2. The second shows only Unity (priority
        // "0"), since each network's line appears once in total, and the counter becomes 3. From 7
        // the next game over leaves 0.
        AdConstants.onGameoverIsGlobalPriorityOn = 1;
        AdConstants.adGlobalPriority = 1;
        AdConstants.onGameoverUnityVideo = "0";
        AdConstants.onGameoverFacebookAd = "1";

        string first = Change(AdConstants.States.OnGameOver);
        Assert.Contains("Audience Network: interstitial shown", first);
        Assert.DoesNotContain("Unity Ads", first);
        Assert.Equal(2, AdConstants.adGlobalPriority);

        string both = Change(AdConstants.States.OnGameOver);
        Assert.Equal(1, Count(both, "Unity Ads: video shown"));
        Assert.Equal(1, Count(both, "Audience Network: interstitial shown"));
        Assert.Equal(3, AdConstants.adGlobalPriority);

        AdConstants.adGlobalPriority = 7;
        Change(AdConstants.States.OnGameOver);
        Assert.Equal(0, AdConstants.adGlobalPriority);
    }

    [Fact]
    public void DisabledAdsShowNothing()
    {
        PlayerPrefs.SetInt("ADS_KEY", 0); // as AdConstants.disableAds, without writing the prefs file
        AdConstants.onMainMenuBanner = "1";
        AdConstants.onMainMenuUnityVideo = "1";

        string text = Change(AdConstants.States.OnMainMenu);

        Assert.DoesNotContain("shown", text);
    }

    [Theory]
    [InlineData(1, "OpenURL: http://developer")]
    [InlineData(2, "OpenURL: http://promoted")]
    [InlineData(3, "AdMob: interstitial shown (unit interstitial-unit)")]
    public void MoreGamesFollowsThePreferenceItem(int item, string expected)
    {
        // Item 1 opens the developer link, 2 the promoted game link and 3 the AdMob interstitial.
        // The count below checks that exactly one of these happens.
        AdConstants.moreGamesPreferenceItem = item;

        string text = Change(AdConstants.States.OnMoreGames);

        Assert.Contains(expected, text);
        Assert.Equal(1, Count(text, "OpenURL") + Count(text, "shown"));
    }

    [Fact]
    public void FinishedRewardedVideoPaysOnceAndAFailedOneNothing()
    {
        // With "2" the reward goes through Unity Ads, zone rewardedVideo, as the count below
        // checks.
        AdConstants.rewardVideoPref = "2";
        // Frames run first, so the components' Start has happened before the video is requested.
        EngineHost.Run(0.1f);
        AdController controller = ui.GetComponent<AdController>();

        controller.ShowRewardedVideo();
        Assert.Equal(20, AdConstants.testCoins);
        Assert.Equal(1, Count(output.ToString(), "Unity Ads: video shown (zone rewardedVideo)"));

        // An empty zone makes the second video fail, and the coins stay at 20.
        AdConstants.unityRewardedZone = string.Empty;
        controller.ShowRewardedVideo();
        Assert.Equal(20, AdConstants.testCoins);
    }

    [Fact]
    public void DebugButtonsSwitchTheState()
    {
        ui.AddComponent<AdUIHandling>();
        AdConstants.onPlayingBanner = "1";

        // Clicks land on AdUIHandling's debug buttons. As asserted, y 100 is playing, 180 pause,
        // 270 game over and 10 main menu.
        EngineHost.Click(10, 100);
        Assert.Equal(AdConstants.States.OnPlaying, AdConstants.currentState);
        Assert.Contains("AdMob: banner shown", output.ToString());
        EngineHost.Click(10, 180);
        Assert.Equal(AdConstants.States.OnPause, AdConstants.currentState);
        EngineHost.Click(10, 270);
        Assert.Equal(AdConstants.States.OnGameOver, AdConstants.currentState);
        EngineHost.Click(10, 10);
        Assert.Equal(AdConstants.States.OnMainMenu, AdConstants.currentState);
    }

    [Fact]
    public void EmptyIdFallsThroughToTheNextNetwork()
    {
        // AdMob at priority 1 and Audience Network at 2 now have empty ids. The only video shown
        // is therefore Unity at 3, and showAd ends false.
        AdConstants.admobUnitID = string.Empty;
        AdConstants.facebookInterstitalID = string.Empty;
        AdConstants.onMainMenuAdmobVideo = "1";
        AdConstants.onMainMenuFacebookAd = "2";
        AdConstants.onMainMenuUnityVideo = "3";

        string text = Change(AdConstants.States.OnMainMenu);

        Assert.Equal(1, Count(text, "shown"));
        Assert.Contains("Unity Ads: video shown (zone video)", text);
        Assert.False(AdConstants.showAd);
    }
}
