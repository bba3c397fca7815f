using System.Linq;
using Belsavel.Core;
using Belsavel.Energy;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Game.LimitedTimeEvents.GlobalEvents;
using Belsavel.Game.UI;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Puzzle;
using Belsavel.ReplayEvent;
using GameServerStandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// The live events of the shipped data, whose times run from the server's start: at 0 only the replay event runs; at
/// 400 s King of the Hill runs alone; at 610 s the global event (event 2) is the player's current one; at 1500 s all three limited-time events run, the limited-time event (world 2001)
/// being the player's current one. A test that moves the server's clock starts the game anew there and again at 0
/// when it ends.
/// </summary>
[Collection("HostGame")]
public class EventTests
{
    const long EveryEventRuns = 1500, KingOfTheHillRuns = 400, GlobalEventRuns = 610;

    /// <summary>
    /// What a level sends reaches the server with the change events' timed send, every 20 s of real time.
    /// </summary>
    const int ServerWait = 20000;

    private readonly HostGame _game;

    public EventTests(HostGame game)
    {
        _game = game;
    }

    /// <summary>
    /// A new start (and login) with the server's clock moved by that many seconds.
    /// </summary>
    void StartAt(long seconds)
    {
        PlayerState.ClockOffset = seconds;
        _game.Restart();
    }

    static WorldMapController WorldMap
    {
        get { return ApplicationController.Instance.WorldMapController; }
    }

    /// <summary>
    /// Into the current event: its intro dialog's button, or once the intro was seen, the event's HUD icon.
    /// </summary>
    static void OpenEvent(int eventId)
    {
        Assert.True(HostGame.Until(() =>
        {
            var current = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserIsEligibleFor();
            return current != null && current.EventId == eventId && current.GetEventProgress().HasSeenIntroDialog()
                && (EngineHost.Click("LimitedTimeEventDialog/MainButton") || EngineHost.Click("LimitedTimeEventHUD/_staticEnterEventButton"));
        }), "the event's intro or HUD icon opens it");
    }

    /// <summary>
    /// Into the current event's world (OpenEvent).
    /// </summary>
    static void EnterEventWorld(int eventId, int worldId)
    {
        OpenEvent(eventId);
        Assert.True(HostGame.Until(() => WorldMap.CurrentWorldId == worldId && !WorldMap.IsLoadingMap() && WorldMap.Interactable), "the event's world is shown");
    }

    int ServerReplayTokens(int eventId)
    {
        var progress = (ReplayEventProgressListMessage) _game.Server.Player.Model("ReplayEventProgress");
        return (progress.values ?? new ReplayEventProgressMessage[0]).Where(p => p.eventId == eventId).Sum(p => p.currentNumberOfReplayEventTokens);
    }

    [Fact]
    public void EachEventKindIsActiveAfterLogin()
    {
        StartAt(EveryEventRuns);
        try
        {
            Assert.True(HostGame.Until(() => LimitedTimeEventManagerLocator.GetManager().ActiveEventUserIsEligibleFor() != null));
            Assert.Equal(1, LimitedTimeEventManagerLocator.GetManager().ActiveEventUserIsEligibleFor().EventId);
            Assert.Equal(2, GlobalEventManager.Instance.GetCurrentGlobalEventId());
            Assert.NotEmpty(GlobalEventRewardsLocator.GetGlobalEventRewards().ThresholdRewardsForTier(300));
            Assert.Equal(3, KingOfTheHillEventManager.Instance.GetCurrentEventProgress().PromotionEventId);
            Assert.NotNull(ReplayEventManager.Instance.GetCurrentReplayEvent());
            Assert.NotEmpty(ReplayEventManager.Instance.CurrentReplayLevels);
        }
        finally
        {
            StartAt(0);
        }
    }

    [Fact]
    public void CompletedEventRewardsAreCollectedFromTheServer()
    {
        StartAt(EveryEventRuns);
        try
        {
            EnterEventWorld(1, 2001);
            HostGame.OpenLevel(201);
            Assert.Equal("Won", HostGame.PlayToEnd());
            HostGame.BackToMap();
            int gems = UserInfo.Instance.FavorAmount;
            Assert.True(HostGame.Click("LimitedTimeEventCompletedDialog/MainButton"));
            Assert.True(HostGame.Until(() => HostGame.Text("HUDRootView/_currencyAmountText") == (gems + 10).ToString()), "the HUD shows the event's 10 gems");
            Assert.True(LimitedTimeEventManagerLocator.GetManager().EventWithId(1).GetEventProgress().HasSeenCompleteDialog());
        }
        finally
        {
            StartAt(0);
        }
    }

    [Fact]
    public void LeavingAKingOfTheHillLevelAfterMovesWipesTheHillAndWithoutMovesGivesTheLifeBack()
    {
        StartAt(KingOfTheHillRuns);
        try
        {
            EnterEventWorld(3, 2002);
            Assert.True(PuzzleLevelProgressDictionary.Instance.StarsForLevel(301) > 0, "the hill's first level is beaten");
            // Moves made, then the game goes to the background and is ended there: the hill's progress is wiped (on
            // the server when the rule's FinishLevel reaches it, with the next login at the latest).
            HostGame.OpenLevel(302);
            Assert.True(HostGame.SwipeSuggestedMatch());
            EngineHost.ApplicationPause(true);
            _game.Restart();
            Assert.Equal(0, PuzzleLevelProgressDictionary.Instance.StarsForLevel(301));

            // No move made: the life the level took (which reaches the server with the next login) comes back.
            EnterEventWorld(3, 2002);
            int energy = _game.Server.Player.UserInt("energy");
            int started = _game.Server.Player.AppliedEvents.Count(e => e.StartsWith("StartLevel"));
            int finished = _game.Server.Player.AppliedEvents.Count(e => e.StartsWith("FinishLevel"));
            HostGame.OpenLevel(301);
            EngineHost.ApplicationPause(true);
            _game.Restart();
            Assert.Equal(0, _game.Server.Player.Stars(301));
            Assert.Equal(started + 1, _game.Server.Player.AppliedEvents.Count(e => e.StartsWith("StartLevel")));
            Assert.True(HostGame.Until(() => _game.Server.Player.AppliedEvents.Count(e => e.StartsWith("FinishLevel")) > finished
                && _game.Server.Player.UserInt("energy") == energy, ServerWait), "the life comes back");
        }
        finally
        {
            StartAt(0);
        }
    }

    [Fact]
    public void ReplayTokensCollectedInAReplayLevelReachTheServer()
    {
        _game.Restart();
        // The replay levels and their cooldowns are the device's, left by other tests' players: this player's furthest level replays.
        int level = PuzzleLevelDataDictionary.Instance.FurthestLevelInNormalWorld(PuzzleLevelProgressDictionary.Instance);
        ReplayEventManager.Instance.CurrentReplayLevels = new System.Collections.Generic.List<int> { level };
        var replayEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();
        int before = ReplayEventManager.Instance.GetCachedReplayEventProgress(replayEvent);
        HostGame.OpenLevel(level);
        bool won = HostGame.PlayToEnd() == "Won";
        int tokens = Belsavel.Game.ReplayEventTokenManager.Instance.tokensCollected;
        Assert.True(tokens > 0, "tokens fell in and were collected");
        int earned = tokens * (won ? replayEvent.ReplayEventPayerBuckets.winMultiplier : replayEvent.ReplayEventPayerBuckets.loseMultiplier);
        Assert.Equal(before + earned, ReplayEventManager.Instance.GetCachedReplayEventProgress(replayEvent));
        Assert.True(HostGame.Until(() => ServerReplayTokens(replayEvent.EventId) == before + earned, ServerWait), "the tokens reach the server");
        HostGame.BackToMap();
    }

    /// <summary>
    /// The global event counts the removed pieces of its goal type, Tile2, level 1's goal: the won level's points go to
    /// the server, and from the next login to the player's total, the community's total and the player's rank among the leaderboard's players
    /// (140, 95 and Tomas's 40 points, here 1, so that the level passes him; they stay ahead on a tie); reopened, the dialog shows the next prize.
    /// </summary>
    [Fact]
    public void GlobalEventPointsOfALevelReachThePlayersTotalAndRank()
    {
        var leaderboard = (GlobalEventLeaderboardMessage) _game.Server.Player.Model("GlobalEventLeaderboard");
        var tomas = leaderboard.userList.values.Single(u => u.userInfo.name == "Tomas");
        tomas.points = 1;
        StartAt(GlobalEventRuns);
        try
        {
            OpenEvent(2);
            Assert.True(HostGame.Click("GlobalEventCommunityDialog/CloseButton"));
            long before = GlobalEventManager.Instance.GetCurrentGlobalEventProgress().Points;
            HostGame.OpenLevel(1);
            Assert.Equal("Won", HostGame.PlayToEnd());
            long total = before + GlobalEventManager.Instance.GlobalEventPointsEarnedInGame;
            Assert.True(total >= before + 10, "the goal's ten pieces earned points");
            HostGame.BackToMap();
            // The next login's progress is the server's.
            HostGame.ChangeEventsDelivered();
            _game.Restart();
            OpenEvent(2);
            string rank = (1 + new[] { 140, 95, 1 }.Count(p => p >= total)).ToString();
            Assert.True(HostGame.Until(() => GameObject.Find("GlobalEventCommunityDialog") != null
                && HostGame.Text("GlobalEventCommunityDialog/_playerTotalPointsText") == GlobalEventUtils.FormatInBMKAfterPointThreshold(total)
                && HostGame.Text("GlobalEventCommunityDialog/_playerRankText") == rank), "the community dialog shows the player's total and rank " + rank);
            // The community's total counts every row of the server's leaderboard, the player's included.
            var rows = ((GlobalEventLeaderboardMessage) _game.Server.Player.Model("GlobalEventLeaderboard")).userList.values;
            string community = GlobalEventUtils.FormatInBMKAfterPointThreshold(rows.Sum(u => u.points));
            Assert.True(HostGame.Until(() => HostGame.Text("GlobalEventCommunityDialog/_totalPointsText") == community), "the community's total is " + community);
            Assert.True(HostGame.Click("GlobalEventCommunityDialog/CloseButton") && HostGame.Until(() => GameObject.Find("GlobalEventCommunityDialog") == null));
            // Reopened with the points unchanged, it shows the next prize at once.
            OpenEvent(2);
            Assert.True(HostGame.Until(() => GameObject.Find("GlobalEventCommunityDialog/_nextPrizeBanner") != null), "the reopened dialog shows the next prize");
            Assert.True(HostGame.Click("GlobalEventCommunityDialog/CloseButton"));
        }
        finally
        {
            tomas.points = 40;
            StartAt(0);
        }
    }
}
