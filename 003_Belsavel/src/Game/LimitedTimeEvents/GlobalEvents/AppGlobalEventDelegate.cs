/*
 * Tracks global event points during one game. Entering a game resets the counters and loads the
 * multiplier tiers. Each match adds to a per-match count, and GainGlobalEventPoints then credits
 * that count times the current multiplier to the game total and raises
 * OnGlobalEventPointsCollected. The constructor subscribes to static events, so Dispose must be
 * called to unsubscribe. The delegate also presents the global event dialogs and the dialog shown
 * when an event ends mid-game.
 */
using Belsavel.Core;
using Belsavel.Game.Tracking;
using Belsavel.Game.UI;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.Items;
using Belsavel.Rewards;
using Belsavel.UI;
using System;
using System.Collections.Generic;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
public class AppGlobalEventDelegate : IGlobalEventDelegate, IDisposable
{
    public delegate void GlobalEventPointsCollected(int points, int multiplier);
    /// <summary>
    /// Starts as an empty delegate so that raising it with no subscribers does not throw.
    /// </summary>
    public static event AppGlobalEventDelegate.GlobalEventPointsCollected OnGlobalEventPointsCollected = delegate {};

    private int _globalEventPointsEarnedInGame;
    private int _globalEventPointsEarnedInMatch;
    private int _globalEventPointsMultiplier;
    private bool _currentLevelBlackListed;
    private int[] _pointMultiplierTiers;
    /// <summary>
    /// Created on the first mid-game event end and reused for later ones.
    /// </summary>
    AppMessageViewController _expiredInterruptController;

    public AppGlobalEventDelegate()
    {
        AppLimitedTimeEventManager.OnLimitedTimeEventEnded += HandleOnLimitedTimeEventEnded;
        AddListeners();
    }

    public int GlobalEventPointsEarnedInGame
    {
        get { return _globalEventPointsEarnedInGame; }
    }

    public int GlobalEventPointsEarnedInMatch
    {
        get { return _globalEventPointsEarnedInMatch; }
    }

    public int GlobalEventPointsMultiplier
    {
        get { return _globalEventPointsMultiplier; }
    }

    public void Dispose()
    {
        AppLimitedTimeEventManager.OnLimitedTimeEventEnded -= HandleOnLimitedTimeEventEnded;
        RemoveListeners();
    }

    private void AddListeners()
    {
        ApplicationController.OnApplicationDidEnterGame += HandleOnApplicationDidEnterGame;
    }

    private void RemoveListeners()
    {
        ApplicationController.OnApplicationDidEnterGame -= HandleOnApplicationDidEnterGame;
    }

    private void HandleOnApplicationDidEnterGame()
    {
        _globalEventPointsEarnedInGame = 0;
        _globalEventPointsEarnedInMatch = 0;
        // The tiers must be loaded before ResetPointMultiplier, because the reset reads tier 0
        // from them.
        _pointMultiplierTiers = AppLimitedTimeEventUtil.GetGlobalEventPointMultiplierTiers();
        ResetPointMultiplier();
        // Cached once per game, so GainGlobalEventPoints skips crediting on blacklisted levels
        // without asking again.
        _currentLevelBlackListed = AppLimitedTimeEventUtil.IsLevelBlackListedInCurrentGlobalEvent(AppGameController.Instance.CurrentLevelId);
    }

    private void HandleOnLimitedTimeEventEnded(int eventId)
    {
        // The dialog shows only in the Game state for a global event. The counters below reset
        // whenever a global event ends.
        bool inGame = ApplicationController.IsInstantiated() && ApplicationController.Instance.IsCurrentState("Game");
        if (inGame && AppLimitedTimeEventUtil.IsGlobalEventByEventId(eventId))
        {
            if (_expiredInterruptController == null)
            {
                var eventConfig = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;
                string configRegionImageFilename = string.Empty;
                if (eventConfig != null)
                {
                    configRegionImageFilename = eventConfig.EventRegionImageFilenameString;
                }
                _expiredInterruptController = new AppMessageViewController(configRegionImageFilename,
                                                                           AppStrings.Instance.StringForKey("GLOBAL_EVENT_END_IN_MID:HEADERTEXT"),
                                                                           AppStrings.Instance.StringForKey("GLOBAL_EVENT_END_IN_MID:BODYTEXT"),
                                                                           "GlobalEventEndInMidDialog");
            }
            long rank = GlobalEventLeaderboard.Instance.RankForPlayerUser();
            // Logs the bracket and goal type of the current global event, which is looked up
            // separately from eventId.
            GlobalEventTracker.LogGlobalEvent("GEEventEnd", "CompleteLevelAfterEvent", "View", GlobalEventManager.Instance.GetCurrentGlobalEventBracketId(), 0, AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(GlobalEventManager.Instance.GetCurrentGlobalEventId()), rank);
            AppMessageViewController.Present(_expiredInterruptController, ViewPresentation.Immediate);
        }
        if (AppLimitedTimeEventUtil.IsGlobalEventByEventId(eventId))
        {
            _globalEventPointsEarnedInGame = 0;
            _globalEventPointsEarnedInMatch = 0;
            ResetPointMultiplier();
        }
    }

    /// <summary>
    /// Casts the factory's reward list to a list of IReward.
    /// </summary>
    public List<IReward> CreateItemRewardList(ItemQuantityListMessage rewardMessage, bool applyItemRewards = false, List<int> multipliers = null)
    {
        return AppRewardFactory.GetRewardsForRewardListMessage(rewardMessage, applyItemRewards, multipliers).ConvertAll<IReward>(item => item);
    }

    public GlobalEventType GlobalEventEventTypeByEventId(int eventId)
    {
        return AppLimitedTimeEventUtil.GlobalEventEventTypeByEventId(eventId);
    }

    public void ShowGlobalEventDialog(int eventId)
    {
        var activeEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
        // Shows nothing unless eventId is the event the user can currently participate in.
        if(activeEvent == null || activeEvent.EventId != eventId)
        {
            return;
        }

        GlobalEventType eventType = AppLimitedTimeEventUtil.GlobalEventEventTypeByEventId(eventId);

        // Event types not listed here show no dialog.
        switch (eventType)
        {
            case GlobalEventType.EventTypePersonal:
                GlobalEventPersonalDialogViewController personalDialog = new GlobalEventPersonalDialogViewController();
                GlobalEventPersonalDialogViewController.Present(personalDialog, ViewPresentation.Immediate);
                break;
            case GlobalEventType.EventTypeCommunity:
                GlobalEventCommunityDialogViewController communityDialog = new GlobalEventCommunityDialogViewController();
                GlobalEventCommunityDialogViewController.Present(communityDialog, ViewPresentation.Immediate);
                break;
            case GlobalEventType.EventTypeLeaderboard:
                var config = new AppGlobalEventLeaderboardDialogViewControllerConfig();
                config.globalEvent = activeEvent;
                config.globalEventType = GlobalEventType.EventTypeLeaderboard;
                config.leaderboardName = string.Empty;
                var viewController = new AppGlobalEventLeaderboardDialogViewController(config);
                AppGlobalEventLeaderboardDialogViewController.Present(viewController, ViewPresentation.Immediate);
                break;
            case GlobalEventType.EventTypeTeam:
                GlobalEventTeamDialogViewController teamDialog = new GlobalEventTeamDialogViewController();
                GlobalEventTeamDialogViewController.Present(teamDialog, ViewPresentation.Immediate);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Credits points only when the level is not blacklisted, at least one match was counted and
    /// the current global event exists and has not expired. For example, 5 matches with multiplier
    /// 2 add 10 to the game total, and the event reports 5 and 2. The multiplier and match count
    /// reset even when nothing is credited.
    /// </summary>
    public void GainGlobalEventPoints()
    {
        var activeGlobalEvent = LimitedTimeEventManagerLocator.GetManager().EventWithId(GlobalEventManager.Instance.GetCurrentGlobalEventId());
        if(!_currentLevelBlackListed && _globalEventPointsEarnedInMatch > 0 && activeGlobalEvent != null && !activeGlobalEvent.IsExpiredEvent())
        {
            _globalEventPointsEarnedInGame += _globalEventPointsEarnedInMatch * _globalEventPointsMultiplier;
            OnGlobalEventPointsCollected(_globalEventPointsEarnedInMatch, _globalEventPointsMultiplier);
        }
        ResetPointMultiplier();
        _globalEventPointsEarnedInMatch = 0;
    }

    private void ResetPointMultiplier() {
        _globalEventPointsMultiplier = GetGlobalEventMultiplierForTier(0);
    }

    /// <summary>
    /// Only raises the multiplier, never lowers it. For example, with current 2, a value of 3
    /// succeeds and a value of 1 returns false.
    /// </summary>
    public bool TryUpdatePointsMultiplier(int newMultiplier) {
        if(newMultiplier > _globalEventPointsMultiplier) {
            _globalEventPointsMultiplier = newMultiplier;
            return true;
        }
        return false;
    }

    public void ShowThresholdRewardsDialog(List<IReward> rewards, int prizeNumber, GlobalEventType eventType)
    {
        GlobalEventUnlockChestRewardViewController viewController = new GlobalEventUnlockChestRewardViewController();
        viewController.Setup(rewards, prizeNumber);
        viewController.Present(ViewPresentation.Background);
    }

    /// <summary>
    /// A normal piece matched with a special one lifts the multiplier to tier 1 for the rest of
    /// this match.
    /// </summary>
    public void IncrementGlobalEventPointsEarnedInMatch(bool isNormalMatchedWithSpecial)
    {
        if(isNormalMatchedWithSpecial) {
            TryUpdatePointsMultiplier(GetGlobalEventMultiplierForTier(1));
        }
        _globalEventPointsEarnedInMatch++;
    }

    /// <summary>
    /// Returns 1 when there are no tiers, and uses the last tier for any index past the end. For
    /// example, tiers [1,2,3] give 3 for tier 5.
    /// </summary>
    public int GetGlobalEventMultiplierForTier(int tier) {
        if(_pointMultiplierTiers.IsNullOrEmpty()) {
            return 1;
        }
        if(tier >= _pointMultiplierTiers.Length) {
            return _pointMultiplierTiers[_pointMultiplierTiers.Length - 1];
        }
        return _pointMultiplierTiers[tier];
    }
}
}
