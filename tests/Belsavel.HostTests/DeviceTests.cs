using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Belsavel;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game;
using Belsavel.RewardedVideoAds;
using UnityEngine;
using Xunit;
using Program = Host.Program;

/// <summary>
/// xUnit runs tests in one collection one after another, so these tests and the others in
/// "HostGame" share one running game rather than racing on it.
/// </summary>
[Collection("HostGame")]
public class DeviceTests
{
    private readonly HostGame _game;

    /// <summary>
    /// xUnit supplies the shared HostGame instance, so every test talks to the same game and
    /// server.
    /// </summary>
    public DeviceTests(HostGame game)
    {
        _game = game;
    }

    /// <summary>
    /// A null result from the lookup counts as not shown, and activeInHierarchy also needs every
    /// parent of the object to be active.
    /// </summary>
    private static bool Shown(string name)
    {
        var view = GameObject.Find(name);
        return view != null && view.activeInHierarchy;
    }

    [Fact]
    public void PackageWithoutItsBundleShowsTheMissingPackageDialog()
    {
        // This is the server's own model object, so the added package reaches the game only after
        // Restart, and the finally block has to remove it and restart again.
        var packages = (ContentPackagesMessage) _game.Server.Player.Model("ContentPackages");
        var world1 = new PackageMessage { name = "world_01", bundles = new[] { "world_01" }.ToList(), priority = 1 };
        packages.packages.Add(world1);
        try
        {
            _game.Restart();
            Assert.True(HostGame.Until(() => Shown("MissingPackageDialog")), "the missing-package dialog shows");
            Assert.True(HostGame.Click("MissingPackageDialog/MainButton"));
            Assert.True(HostGame.Until(() => !Shown("MissingPackageDialog")));
        }
        finally
        {
            packages.packages.Remove(world1);
            _game.Restart();
        }
    }

    [Fact]
    public void WatchedVideoAfterAWinGrantsItsReward()
    {
        // This is the server's live dictionary, read before play, so an absent key counts as 0 and
        // the test then expects 1.
        var inventory = ((AppUserInfoMessage) _game.Server.Player.Model("UserInfo")).puzzleUserInfo.inventory.data;
        int hammers = inventory.ContainsKey((int) BonusType.BonusTypeTileRemover) ? inventory[(int) BonusType.BonusTypeTileRemover] : 0;
        HostGame.OpenLevel(1);
        Assert.Equal("Won", HostGame.PlayToEnd());
        Assert.True(HostGame.Until(() => Shown("LevelWinDialog/RewardedVideoAdsView")), "the win dialog offers a video");
        // The dialog's buttons are wired at the end of the frame that shows it.
        HostGame.Frames(1);
        Assert.True(HostGame.Click("LevelWinDialog/RewardedVideoAdsView/WatchButton"));
        // The change events go out as on the game's timer.
        Assert.True(HostGame.Until(() =>
        {
            // Flushing on each poll sends the queued events straight away instead of waiting for
            // them.
            ChangeEventController.Instance.FlushChangeEvents();
            return _game.Server.Player.AppliedEvents.Any(e => e.StartsWith("GrantRewardedVideoAdsRewardChangeEventMessage"));
        }), "the video's reward reaches the server");
        // The same dictionary object is read again, so the indexer throws if the reward never
        // created the entry.
        Assert.Equal(hammers + 1, inventory[(int) BonusType.BonusTypeTileRemover]);
        _game.Restart();
    }

    [Fact]
    public void PausingSchedulesTheNotificationsAndResumingCancelsThem()
    {
        // The schedule is copied while paused because resuming empties it, as the last assertion
        // checks.
        EngineHost.ApplicationPause(true);
        var scheduled = DeviceNotificationsDefault.Scheduled.ToArray();
        EngineHost.ApplicationPause(false);
        var lapsed = AppConstants.Instance.LocalNotifications.Single(n => n.notificationType == LocalNotificationType.Lapsed);
        // Single fails if no scheduled notification, or more than one, carries one of the lapsed
        // texts.
        var notification = scheduled.Single(n => lapsed.texts.Contains(n.Message));
        // This gives the firing time as seconds into the day: at 23:00 (82800) plus 7200 seconds
        // the sum is 90000, and 90000 % 86400 = 3600, which is 01:00. The range check then allows
        // 5 seconds of slack on each side of the window.
        int at = ((int) DateTime.Now.TimeOfDay.TotalSeconds + notification.Seconds) % 86400;
        var window = AppConstants.Instance.LocalNotificationConstants;
        Assert.InRange(at, window.sendingWindowStartTime - 5, window.sendingWindowEndTime + 5);
        Assert.Empty(DeviceNotificationsDefault.Scheduled);
    }

    [Fact]
    public void MusicSettingSurvivesALogin()
    {
        // The toggle is flipped twice with a restart after each flip, so the test ends on the
        // starting value and each restart checks that the value is kept.
        bool music = UserInfo.Instance.MusicSoundEnabled;
        Assert.True(HostGame.Click("SettingsButton"));
        Assert.True(HostGame.Click("SettingsDialog/_musicToggle"));
        Assert.Equal(!music, UserInfo.Instance.MusicSoundEnabled);
        _game.Restart();
        Assert.Equal(!music, UserInfo.Instance.MusicSoundEnabled);
        Assert.True(HostGame.Click("SettingsButton"));
        Assert.True(HostGame.Click("SettingsDialog/_musicToggle"));
        _game.Restart();
        Assert.Equal(music, UserInfo.Instance.MusicSoundEnabled);
    }

    [Fact]
    public void DebugMenuSetsTheUserLevelOnTheServer()
    {
        // The level is read from the server, which should hold level + 1 and then the original
        // value again.
        int level = _game.Server.Player.UserInt("level");
        Program.DebugMenuGesture();
        Assert.True(HostGame.Until(() => Shown("InGameDebugMenu")), "the gesture opens the debug menu");
        // Until retries the press until it returns true.
        Assert.True(HostGame.Until(() => Program.PressLabel("User Level")));
        // The view's buttons are wired at the end of the frame that shows it.
        HostGame.Frames(1);
        Assert.True(HostGame.Until(() => Shown("DebugUserLevelView")));
        Assert.True(Program.Type("DebugUserLevelView/_userLevelInput", (level + 1).ToString()));
        Assert.True(HostGame.Click("DebugUserLevelView/ApplyButton"));
        Assert.True(HostGame.Until(() => _game.Server.Player.UserInt("level") == level + 1), "the server took the new level");
        Assert.True(Program.Type("DebugUserLevelView/_userLevelInput", level.ToString()));
        Assert.True(HostGame.Click("DebugUserLevelView/ApplyButton"));
        Assert.True(HostGame.Until(() => _game.Server.Player.UserInt("level") == level));
        Program.DebugMenuGesture();
        Assert.True(HostGame.Until(() => !Shown("InGameDebugMenu")));
    }

    [Fact]
    public void PushPermissionAcceptedAtNoLivesSendsTheDeviceToken()
    {
        // The last life spent on a level of one move, which is lost (its goal out of one move's cascades): back on the
        // map with no lives.
        var user = (AppUserInfoMessage) _game.Server.Player.Model("UserInfo");
        // Level 2's data is changed in place on the server, so its moves and goal amount are saved
        // first and restored in the finally block.
        var level = ((AppLevelDataMessage) ((Belsavel.Levels.LevelDataDictionaryMessage) _game.Server.Player.Model("LevelDatas")).data[2]).appLevel;
        int moves = level.resourceAmount;
        var goal = level.goal.recipes[0].data;
        var recipe = goal.Keys.First();
        int amount = goal[recipe];
        // With one life and its checkpoint set to now, losing the level spends the last life.
        user.userInfo.energy = 1;
        user.userInfo.energyLastCheckpoint = (int) TimeUtils.UnixTime;
        level.resourceAmount = 1;
        // A goal of 1000 with one move makes a loss certain.
        goal[recipe] = 1000;
        try
        {
            _game.Restart();
            HostGame.OpenLevel(2);
            Assert.Equal("Lost", HostGame.PlayToEnd());
            HostGame.BackToMap();
            Assert.True(HostGame.Click("PreAuthorizationDialog/AcceptButton"), "the permission dialog opens");
            Assert.True(HostGame.Until(() => _game.Server.Player.DeviceToken != null), "the server keeps the device token");
            Assert.Equal(PushNotificationManager.Instance.DeviceToken, _game.Server.Player.DeviceToken);
        }
        finally
        {
            level.resourceAmount = moves;
            goal[recipe] = amount;
            // Energy is restored to maxEnergy rather than to its value before the test.
            user.userInfo.energy = user.userInfo.maxEnergy;
            _game.Restart();
        }
    }

    /// <summary>
    /// Records what an ad manager tells its delegate.
    /// </summary>
    private class Told : IInterstitialAdsManagerDelegate, IRewardedVideoAdsPlaybackManagerDelegate
    {
        /// <summary>
        /// Each callback adds its bool in the order it arrives, and the tests compare the whole
        /// list, so a missing call or a repeated call fails.
        /// </summary>
        public readonly List<bool> Results = new List<bool>();
        public void DidShowInterstitial(bool result) { Results.Add(result); }
        public void DidPlayVideo(bool result) { Results.Add(result); }
    }

    /// <summary>
    /// The ad SDK stand-in's callbacks not yet delivered never come, as when the SDK stalls.
    /// </summary>
    private static void SdkCallbacksLost()
    {
        ((List<Action>) typeof(FyberPlugin.PluginBridgeComponent).GetField("_pending", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
    }

    [Fact]
    public void InterstitialWhoseStartNeverComesTimesOutWithoutItsOverlay()
    {
        // The cast ties the test to the Fyber manager because it needs showTimeout.
        var ads = (FyberInterstitialAdsManager) InterstitialAdsManagerFactory.GetInterstitialAdsManager();
        long next = UserInfo.Instance.InterstitialAdsNextAvailableTimestamp;
        int timeout = ads.showTimeout;
        Action<FyberPlugin.Ad> stall = ad => SdkCallbacksLost();
        var told = new Told();
        // The next-available time is zeroed so the interstitial is not held back, and it is
        // restored in the finally block.
        UserInfo.Instance.InterstitialAdsNextAvailableTimestamp = 0;
        // A timeout of 1 lets the show time out within the polling.
        ads.showTimeout = 1;
        FyberPlugin.FyberCallback.AdAvailable += stall;
        try
        {
            ads.ShowInterstitialAdWithDelegate(told);
            Assert.True(HostGame.Until(() => told.Results.Count > 0), "the show timed out");
            // Exactly one false: the timeout reported failure and nothing else followed.
            Assert.Equal(new[] { false }, told.Results);
            Assert.True(HostGame.Until(() => !Shown("ProcessingViewDialog")), "the processing overlay went");
        }
        finally
        {
            FyberPlugin.FyberCallback.AdAvailable -= stall;
            ads.showTimeout = timeout;
            UserInfo.Instance.InterstitialAdsNextAvailableTimestamp = next;
        }
    }

    [Fact]
    public void SecondAdCallWhileTheFirstIsRequestedLeavesTheFirstItsAd()
    {
        var ads = (FyberInterstitialAdsManager) InterstitialAdsManagerFactory.GetInterstitialAdsManager();
        var videos = RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager();
        long next = UserInfo.Instance.InterstitialAdsNextAvailableTimestamp;
        var first = new Told();
        var second = new Told();
        var firstVideo = new Told();
        var secondVideo = new Told();
        UserInfo.Instance.InterstitialAdsNextAvailableTimestamp = 0;
        try
        {
            ads.ShowInterstitialAdWithDelegate(first);
            // The second call is made before the first has its ad, so the first should get true
            // and the second false, with no second true later.
            ads.ShowInterstitialAdWithDelegate(second);
            Assert.True(HostGame.Until(() => first.Results.Count > 0), "the first call heard its interstitial");
            Assert.Equal(new[] { true }, first.Results);
            Assert.Equal(new[] { false }, second.Results);
            videos.PlayVideoWithDelegate(firstVideo);
            // Videos follow the same rule as interstitials: the first caller gets true and the
            // second gets false.
            videos.PlayVideoWithDelegate(secondVideo);
            Assert.True(HostGame.Until(() => firstVideo.Results.Count > 0), "the first call heard its video");
            Assert.Equal(new[] { true }, firstVideo.Results);
            Assert.Equal(new[] { false }, secondVideo.Results);
        }
        finally
        {
            UserInfo.Instance.InterstitialAdsNextAvailableTimestamp = next;
        }
    }

    [Fact]
    public void NativeErrorDuringAnAdTellsItsCallerItFailed()
    {
        var ads = (FyberInterstitialAdsManager) InterstitialAdsManagerFactory.GetInterstitialAdsManager();
        var videos = (FyberRewardedAdsPlaybackManager) RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager();
        long next = UserInfo.Instance.InterstitialAdsNextAvailableTimestamp;
        var told = new Told();
        var toldVideo = new Told();
        bool started = false;
        // The native error is raised at the moment the video reports that it is starting.
        Action playing = () => { started = true; videos.OnNativeException(); };
        UserInfo.Instance.InterstitialAdsNextAvailableTimestamp = 0;
        videos.WillPlayVideo += playing;
        try
        {
            ads.ShowInterstitialAdWithDelegate(told);
            // Results is checked right after this call, with no waiting, so the interstitial's
            // failure has to be reported synchronously.
            ads.OnNativeException("native error");
            Assert.Equal(new[] { false }, told.Results);
            videos.PlayVideoWithDelegate(toldVideo);
            Assert.True(HostGame.Until(() => started), "the video started");
            // After the error the video's end never comes.
            SdkCallbacksLost();
            // Five frames give any late callback time to arrive, and the assertion then demands
            // exactly one false.
            HostGame.Frames(5);
            Assert.Equal(new[] { false }, toldVideo.Results);
        }
        finally
        {
            videos.WillPlayVideo -= playing;
            UserInfo.Instance.InterstitialAdsNextAvailableTimestamp = next;
        }
    }
}
