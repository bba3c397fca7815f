/*
 * Tests lives (energy) against the game's server: refilling with gems, refusing a refill when
 * lives are full, keeping lives while infinite energy runs, the map's lives text when infinite
 * energy ends, and the out-of-lives promotion. Most tests write the player's values into the
 * server's UserInfo model and restart the game, then click through the HUD and dialogs and compare
 * client, server and HUD text. AnsweredAfter is called before the action it waits on and returns a
 * predicate for HostGame.Until; change events are flushed by hand so the wait does not hang on
 * their send timer. Tests that turn on infinite energy or move the clock undo it and restart, so
 * later tests in the shared collection start with ordinary lives.
 */
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Energy;
using Belsavel.Game;
using Belsavel.UI;
using UnityEngine;
using Xunit;

[Collection("HostGame")]
public class EnergyTests
{
    /// <summary>
    /// The fixture shared by the HostGame collection, holding the running game and its server.
    /// </summary>
    private readonly HostGame _game;

    public EnergyTests(HostGame game)
    {
        _game = game;
    }

    /// <summary>
    /// Read from the server's model on every use, so writes to it take effect at the next restart.
    /// </summary>
    private AppUserInfoMessage User
    {
        get { return (AppUserInfoMessage) _game.Server.Player.Model("UserInfo"); }
    }

    /// <summary>
    /// True once an answer carrying UserInfo arrives after the server applied a change event of that name.
    /// </summary>
    private System.Func<bool> AnsweredAfter(string changeEvent)
    {
        bool answered = false;
        // Events of that name already applied are counted now so that only a later one counts:
        // with 2 applied so far, the handler needs a third.
        int applied = _game.Server.Player.AppliedEvents.Count(e => e.StartsWith(changeEvent));
        // Set to null first so that the lambda can refer to itself and unsubscribe.
        GameContextController.GameContextUpdatedCallback handler = null;
        handler = updated =>
        {
            if (updated.ContainsKey("UserInfo") && _game.Server.Player.AppliedEvents.Count(e => e.StartsWith(changeEvent)) > applied)
            {
                answered = true;
                // Unsubscribing on the first match keeps later updates from running a handler
                // whose answer is already set.
                GameContextController.OnGameContextUpdated -= handler;
            }
        };
        GameContextController.OnGameContextUpdated += handler;
        return () => answered;
    }

    [Fact]
    public void RefillSurvivesTheServerAnswer()
    {
        User.userInfo.energy = 0;
        // A checkpoint of now leaves no time for lives to build up, so Energy() is expected to
        // read 0 right after the restart.
        User.userInfo.energyLastCheckpoint = (int) TimeUtils.UnixTime;
        User.userInfo.favorAmount = 20;
        _game.Restart();
        Assert.Equal(0, EnergyManager.Instance.Energy());

        // Subscribed before the click, so an answer that arrives straight after it is not missed.
        var answered = AnsweredAfter("AppUseItemChangeEventMessage");
        Assert.True(HostGame.Click("HUDRootView/_energyButton"));
        Assert.True(HostGame.Click("EnergyAskFriendDialog/_refillButton"));
        // As the change events' timer would send them.
        Singleton<ChangeEventController>.Instance.FlushChangeEvents();
        Assert.True(HostGame.Until(answered), "the server answered the refill");
        int max = User.userInfo.maxEnergy;
        // Both the server and the client must be at the maximum after the answer.
        Assert.Equal(max, _game.Server.Player.Energy());
        Assert.Equal(max, EnergyManager.Instance.Energy());
        // The HUD text updates after the energy value, so it is polled rather than read once.
        Assert.True(HostGame.Until(() => GameObject.Find("HUDRootView/_energyAmountText").GetComponent<FontController>().text == max.ToString()), "the HUD shows the lives: " + GameObject.Find("HUDRootView/_energyAmountText").GetComponent<FontController>().text);
        Assert.True(HostGame.Click("EnergyRefilledDialog/HideButton"));
    }

    [Fact]
    public void FullLivesSellNoRefill()
    {
        User.userInfo.energy = User.userInfo.maxEnergy;
        _game.Restart();
        int gems = UserInfo.Instance.FavorAmount;
        Assert.True(HostGame.Click("HUDRootView/_energyButton"));
        Assert.True(HostGame.Click("EnergyAskFriendDialog/_refillButton"));
        // With full lives the refill button takes no gems and opens no refilled dialog.
        Assert.Equal(gems, UserInfo.Instance.FavorAmount);
        Assert.Null(GameObject.Find("EnergyRefilledDialog"));
        Assert.True(HostGame.Click("EnergyAskFriendDialog/_closeButton"));
        // Closing the ask-friend dialog brings up the promotions dialog, which is hidden to leave
        // the map clear.
        Assert.True(HostGame.Click("OutOfEnergyPromotionsDialog/HideButton"));
    }

    [Fact]
    public void LevelStartWithInfiniteEnergyKeepsTheLives()
    {
        User.userInfo.energy = 3;
        User.userInfo.energyLastCheckpoint = (int) TimeUtils.UnixTime;
        User.puzzleUserInfo.infiniteEnergyLastCheckPoint = (int) TimeUtils.UnixTime;
        // Infinite energy starts now and lasts 3600 s, well past the test.
        User.puzzleUserInfo.timeForInfiniteEnergy = 3600;
        _game.Restart();
        Assert.True(EnergyManager.Instance.IsInfiniteEnergyActive());

        var answered = AnsweredAfter("StartLevelChangeEventMessage");
        HostGame.OpenLevel(1);
        Singleton<ChangeEventController>.Instance.FlushChangeEvents();
        Assert.True(HostGame.Until(answered), "the server answered the level start");
        // The level start left the server's lives at 3 while infinite energy was active.
        Assert.Equal(3, _game.Server.Player.Energy());
        Assert.Equal(3, EnergyManager.Instance.Energy());

        // Infinite energy is switched off and the game restarted so later tests start without it.
        User.puzzleUserInfo.timeForInfiniteEnergy = 0;
        _game.Restart();
    }

    [Fact]
    public void MapShowsTheLivesAgainWhenInfiniteEnergyEnds()
    {
        User.userInfo.energy = User.userInfo.maxEnergy;
        User.userInfo.energyLastCheckpoint = (int) TimeUtils.UnixTime;
        User.puzzleUserInfo.infiniteEnergyLastCheckPoint = (int) TimeUtils.UnixTime;
        User.puzzleUserInfo.timeForInfiniteEnergy = 600;
        _game.Restart();
        string lives = User.userInfo.maxEnergy.ToString();
        // The infinity sign is what the map shows while infinite energy is active.
        Assert.True(HostGame.Until(() => HostGame.Text("WorldMapRootView/_energyAmountText") == "\u221e"), "the map shows infinite lives");

        // Infinite energy runs out on the game's clock; the lives stay at the same full count.
        TimeUtils.timeSkew += 1200;
        try
        {
            Assert.True(HostGame.Until(() => !EnergyManager.Instance.IsInfiniteEnergyActive() && HostGame.Text("WorldMapRootView/_energyAmountText") == lives),
                "the map shows the lives once infinite energy ended: " + HostGame.Text("WorldMapRootView/_energyAmountText"));
        }
        finally
        {
            // The skew is undone in finally so that a failed wait does not leave the clock moved
            // for later tests.
            TimeUtils.timeSkew -= 1200;
            User.puzzleUserInfo.timeForInfiniteEnergy = 0;
            _game.Restart();
        }
    }

    /// <summary>
    /// The lives store closed without a refill offers the out-of-lives promotion (the shipped one, Meadow Friends); no
    /// app counts as installed here, so its button opens the game's install page.
    /// </summary>
    [Fact]
    public void OutOfLivesPromotionAfterTheLivesStoreOpensItsInstallPage()
    {
        var promotion = ((OutOfEnergyPromotionDictionaryMessage) _game.Server.Player.Model("OutOfEnergyPromoGameList")).data["meadow_friends"];
        Assert.True(HostGame.Click("HUDRootView/_energyButton"));
        Assert.True(HostGame.Click("EnergyAskFriendDialog/_closeButton"));
        Assert.True(HostGame.Until(() => GameObject.Find("OutOfEnergyPromotionsDialog") != null), "the promotion is offered");
        Assert.Equal("Out of lives? Play Meadow Friends while you wait!", HostGame.Text("OutOfEnergyPromotionsDialog/_descriptionText"));
        Assert.Equal("Install", HostGame.Text("OutOfEnergyPromotionsDialog/_installButtonText"));

        var opened = new System.Collections.Generic.List<string>();
        // Every log text is collected, since the opened link is checked as the log line
        // "Application.OpenURL: " followed by the URL.
        Application.LogCallback log = (text, stack, type) => opened.Add(text);
        Application.logMessageReceived += log;
        try
        {
            Assert.True(HostGame.Click("OutOfEnergyPromotionsDialog/InstallButton"));
        }
        finally
        {
            // Unsubscribed in finally so that the handler does not outlive the click, even when
            // the click fails.
            Application.logMessageReceived -= log;
        }
        Assert.Contains("Application.OpenURL: " + promotion.installUrl, opened);
        Assert.True(HostGame.Click("OutOfEnergyPromotionsDialog/HideButton"));
        Assert.True(HostGame.Until(() => GameObject.Find("OutOfEnergyPromotionsDialog") == null));
    }
}
