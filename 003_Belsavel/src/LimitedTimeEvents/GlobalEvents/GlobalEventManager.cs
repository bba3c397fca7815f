/*
 * Acts as the game-side front for the global event feature, forwarding most point, multiplier,
 * reward-list and dialog work to an IGlobalEventDelegate set through Configure, with neutral
 * results when none is set. The current event is the first active global event in the factory
 * list, and the user's progress for it is looked up in GlobalEventProgressDictionary, falling back
 * to a shared empty progress. Opening the event dialog requires valid progress. Without it, the
 * manager shows a processing view and sends a leaderboard request about once a second through its
 * own API observer callbacks. It re-checks progress after each response until the progress is
 * valid or a shared timeout passes. Threshold rewards are granted by walking the tier thresholds
 * from GlobalEventRewardsLocator.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.AppConstants;
using Belsavel.Items;
using Belsavel.LimitedTimeEvents;
using Belsavel.Rewards;
using Belsavel.S8Linq;
using Belsavel.Social;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    /// <summary>
    /// Encapsulates logic related to the Global event feature.
    /// Controlling rewards, Points, and validity of user team/bracket ids.
    /// </summary>
    public class GlobalEventManager : ManagedSingleton<GlobalEventManager>, IAPIRequestObserver
    {
        public GlobalEventManager() { }

        /// <summary>
        /// Every caller of GetCurrentGlobalEventProgress receives this same instance when no
        /// progress is stored, so callers never get null. Because it is shared, any write to its
        /// Points or RewardedPoints (GrantThresholdRewards writes RewardedPoints) persists across
        /// calls.
        /// </summary>
        private static readonly GlobalEventProgress _emptyProgress = new GlobalEventProgress(new GlobalEventProgressMessage());

#region Delegate
        /// <summary>
        /// Stays null until Configure is called. While it is null, the forwarding members return 0,
        /// false or an empty list, or do nothing.
        /// </summary>
        private IGlobalEventDelegate _delegate;

        /// <summary>
        /// These three counters come from the delegate, and each returns 0 when no delegate is
        /// configured.
        /// </summary>
        public int GlobalEventPointsEarnedInGame => _delegate != null ? _delegate.GlobalEventPointsEarnedInGame : 0;
        public int GlobalEventPointsEarnedInMatch => _delegate != null ? _delegate.GlobalEventPointsEarnedInMatch : 0;
        public int GlobalEventPointsMultiplier => _delegate != null ? _delegate.GlobalEventPointsMultiplier : 0;

        /// <summary>
        /// Releases only the delegate; the matchmaking flags and timestamps are left as they are.
        /// </summary>
        public override void Dispose()
        {
            if (_delegate != null)
            {
                _delegate.Dispose();
            }
        }

        public void Configure(IGlobalEventDelegate globalEventDelegate)
        {
            // Replacing the delegate disposes the old one, but passing the current instance again
            // does not dispose it. Passing null disposes the old delegate and leaves none.
            if (_delegate != null && !ReferenceEquals(_delegate, globalEventDelegate))
            {
                _delegate.Dispose();
            }
            _delegate = globalEventDelegate;
        }
#endregion

        /// <summary>
        /// Filters the factory list for events that are both global and active, and returns the
        /// first one's EventId, or 0 when none matches. The rest of this class relies on it to find
        /// the current event.
        /// </summary>
        [System.Obsolete("GetCurrentGlobalEventId should not be used. Only one source of truth.")]
        public int GetCurrentGlobalEventId()
        {
            var limitedTimeEventList = LimitedTimeEventListFactory.GetEventsList();
            var globalEvents = limitedTimeEventList.GetWhereEnumerable(limitedTimeEvent => limitedTimeEvent.IsGlobalEvent && limitedTimeEvent.IsActiveEvent());
            var firstGlobalEvent = globalEvents.TakeFirst();
            return firstGlobalEvent == null ? 0 : firstGlobalEvent.EventId;
        }

        /// <summary>
        /// Resolves the event through the limited-time event manager, not the factory list used by
        /// GetCurrentGlobalEventId.
        /// </summary>
        public GlobalEventType GetGlobalEventEventTypeByEventId(int eventId)
        {
            var limitedTimeEvent = LimitedTimeEventManagerLocator.GetManager().EventWithId(eventId);
            return limitedTimeEvent.GlobalEventType;
        }

        /// <summary>
        /// True only when the event the user can participate in exists, is global and has not
        /// expired. This reads a different source than GetCurrentGlobalEventId, so the two can
        /// disagree.
        /// </summary>
        public bool IsGlobalEventActive()
        {
            var limitedTimeEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn();
            if (limitedTimeEvent == null)
            {
                return false;
            }
            if (!limitedTimeEvent.IsGlobalEvent)
            {
                return false;
            }
            return !limitedTimeEvent.IsExpiredEvent();
        }

        public int GetCurrentGlobalEventBracketId()
        {
            return GetCurrentGlobalEventProgress().BracketId;
        }

        /// <summary>
        /// Progress is keyed by promotion event id. When nothing is stored for the current id,
        /// including when that id is 0, the shared empty progress is returned.
        /// </summary>
        public GlobalEventProgress GetCurrentGlobalEventProgress()
        {
            var progress = GlobalEventProgressDictionary.Instance.GetProgressByEventId(GetCurrentGlobalEventId());
            if (progress == null)
            {
                progress = _emptyProgress;
            }
            return progress;
        }

        /// <summary>
        /// With valid progress, the dialog is shown at once, and for non-personal events the
        /// leaderboard is refreshed, subject to its minimum interval. Otherwise, for any type other
        /// than None, the dialog is marked as pending and matchmaking polling starts;
        /// CheckMatchmakingResponse opens the dialog later. For type None with invalid progress,
        /// nothing happens.
        /// </summary>
        public void ShowGlobalEventDialog()
        {
            var eventId = GetCurrentGlobalEventId();
            var eventType = GetGlobalEventEventTypeByEventId(eventId);

            if (IsValidUserProgress())
            {
                // Calls the delegate directly, so Configure must have run before this path is
                // reached.
                _delegate.ShowGlobalEventDialog(GetCurrentGlobalEventId());
                if (eventType != GlobalEventType.EventTypePersonal)
                {
                    RefreshLeaderboard();
                }
            }
            else if (eventType != GlobalEventType.EventTypeNone)
            {
                _openingDialog = true;
                CheckMatchmaking();
            }
        }

        /// <summary>
        /// A positive PromotionEventId is always required, and unless the event is personal a
        /// positive BracketId is required too. Example: a community event with PromotionEventId 12
        /// and BracketId 0 stays invalid until a bracket is assigned.
        /// </summary>
        private bool IsValidUserProgress()
        {
            var eventId = GetCurrentGlobalEventId();
            var eventType = GetGlobalEventEventTypeByEventId(eventId);
            var progress = GetCurrentGlobalEventProgress();

            return ((eventType == GlobalEventType.EventTypePersonal || progress.BracketId > 0) &&
                progress.PromotionEventId > 0);
        }

        /// <summary>
        /// True while a polling cycle runs. It gates the observer callbacks, blocks
        /// RefreshLeaderboard and stops a second cycle from starting.
        /// </summary>
        private bool _checkingMatchmaking;
        /// <summary>
        /// Set by ShowGlobalEventDialog so that a successful poll opens the dialog; it is cleared
        /// on success or on timeout.
        /// </summary>
        private bool _openingDialog;
        /// <summary>
        /// One-second wait reused by every RepeatCheckMatchmaking run.
        /// </summary>
        private WaitForSeconds _checkMatchmakingDelay = new WaitForSeconds(1);
        /// <summary>
        /// Unix time at which the current polling cycle started, compared against the polling
        /// timeout.
        /// </summary>
        private long _checkingMatchmakingStartTime;
        /// <summary>
        /// Unix time of the last leaderboard request of any kind, including polls.
        /// </summary>
        private long _lastRefreshLeaderboardTime;

        /// <summary>
        /// Starts a cycle only if none is running: it records the start time, presents a processing
        /// view immediately and sends the first request. Later requests come from
        /// CheckMatchmakingResponse.
        /// </summary>
        private void CheckMatchmaking()
        {
            if (!_checkingMatchmaking)
            {
                _checkingMatchmaking = true;
                _checkingMatchmakingStartTime = TimeUtils.UnixTime;
                ProcessingViewController
                    .Present(new ProcessingViewController("ProcessingViewDialog", null), ViewPresentation.Immediate);
                GetLeaderboardRequest();
            }
        }

        public void RefreshLeaderboard()
        {
            // A request is sent only when strictly more than the minimum interval has passed and
            // no polling cycle is active. Example: with the last request at 1000 and an interval
            // of 30, a refresh at 1031 is sent but one at 1030 is not.
            if (_lastRefreshLeaderboardTime + SharedConstants.Instance.GlobalEventLeaderboardMinRefreshInterval <
                TimeUtils.UnixTime &&
                !_checkingMatchmaking)
            {
                GetLeaderboardRequest();
            }
        }

        private void GetLeaderboardRequest()
        {
            // Stamped before sending, so polling requests also push back the next allowed refresh.
            _lastRefreshLeaderboardTime = TimeUtils.UnixTime;
            var request = new GlobalEventGetLeaderboardMessage();
            var requestBuilder = new RequestBuilder(request);
            // Registers this manager as the observer, so the response arrives through
            // OnAPIRequestSuccess or OnAPIRequestError.
            requestBuilder.WithObserver(this).Perform();
        }

        public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
        {
            // Responses matter only during polling; responses to plain refreshes are ignored here.
            if (_checkingMatchmaking)
            {
                CheckMatchmakingResponse();
            }
        }

        public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
        {
            // An error is handled like a success: progress is re-checked, so failing requests keep
            // polling until the timeout rather than ending it early.
            if (_checkingMatchmaking)
            {
                CheckMatchmakingResponse();
            }
        }

        /// <summary>
        /// Valid progress dismisses the processing view, ends polling and opens a pending dialog.
        /// If progress is still invalid after the timeout, polling ends and a connection dialog is
        /// queued for the event the user is eligible for. Otherwise another poll is scheduled.
        /// </summary>
        private void CheckMatchmakingResponse()
        {
            if (IsValidUserProgress())
            {
                ProcessingViewController.Dismiss();
                _checkingMatchmaking = false;
                if (_openingDialog)
                {
                    _openingDialog = false;
                    _delegate.ShowGlobalEventDialog(GetCurrentGlobalEventId());
                }
            }
            else
            {
                // Strict comparison. Example: a cycle started at 1000 with a timeout of 10 gives
                // up only on a response after 1010.
                if (_checkingMatchmakingStartTime + SharedConstants.Instance.GlobalEventMatchmakerPollingTimeout <
                    TimeUtils.UnixTime)
                {
                    ProcessingViewController.Dismiss();
                    _checkingMatchmaking = false;
                    _openingDialog = false;
                    LimitedTimeEventManagerLocator.GetManager()
                        .AddConnectionDialogForEvent(LimitedTimeEventManagerLocator.GetManager()
                            .ActiveEventUserIsEligibleFor());
                }
                else
                {
                    // _checkingMatchmaking stays true during the wait, so only this coroutine
                    // continues the cycle.
                    CoroutineHelper.StartCoroutine(RepeatCheckMatchmaking());
                }
            }
        }

        private IEnumerator RepeatCheckMatchmaking()
        {
            yield return _checkMatchmakingDelay;
            GetLeaderboardRequest();
        }

        public void GainGlobalEventPoints()
        {
            if (_delegate != null)
            {
                _delegate.GainGlobalEventPoints();
            }
        }

        /// <summary>
        /// Picks the point total by event type: personal events use the user's points, community
        /// events use CommunityPoints, and any other type grants nothing and returns 0. Each tier
        /// the total reaches that is above RewardedPoints has its rewards applied and a dialog
        /// shown. The method returns the final RewardedPoints if any tier was granted, otherwise 0.
        /// </summary>
        public long GrantThresholdRewards(GlobalEventProgress progress)
        {
            var eventId = GetCurrentGlobalEventId();
            var eventType = GetGlobalEventEventTypeByEventId(eventId);
            long currentPoints = 0;

            if (eventType == GlobalEventType.EventTypePersonal)
            {
                currentPoints = progress.Points;
            }
            else if (eventType == GlobalEventType.EventTypeCommunity)
            {
                //We use communityPoints since for community owned arcs we need to include the user's local earned points
                currentPoints = progress.CommunityPoints;
            }
            else
            {
                return 0;
            }

            var thresholdTiers = GlobalEventRewardsLocator.GetGlobalEventRewards().ThresholdTiers;

            var thresholdTiersEnumerator = thresholdTiers.GetEnumerator();
            var isUpdated = false;
            // Numbers each tier by its position, starting at 1, and advances for every tier
            // whether granted or not.
            var prizeNumber = 1;

            while (thresholdTiersEnumerator.MoveNext())
            {
                // Example with tiers 100, 250 and 500, 300 points and RewardedPoints 100: tier 100
                // is skipped as already rewarded, tier 250 is granted as prize 2, and tier 500 is
                // not reached, so the result is 250. With the ascending tiers both rewards models
                // produce, RewardedPoints ends at the highest tier granted.
                if (currentPoints >= thresholdTiersEnumerator.Current &&
                    progress.RewardedPoints < thresholdTiersEnumerator.Current)
                {
                    // Writes into the wrapped progress message, so the granted tier is remembered
                    // on that progress object.
                    progress.RewardedPoints = thresholdTiersEnumerator.Current;
                    var rewards =
                        GlobalEventRewardsLocator.GetGlobalEventRewards()
                            .ThresholdRewardsForTier(thresholdTiersEnumerator.Current);
                    var rewardsEnumerator = rewards.GetEnumerator();
                    while (rewardsEnumerator.MoveNext())
                    {
                        rewardsEnumerator.Current.Apply();
                    }
                    ShowThresholdRewardsDialog(rewards, prizeNumber, eventType);
                    isUpdated = true;
                }
                prizeNumber++;
            }

            if (isUpdated)
            {
                return progress.RewardedPoints;
            }
            return 0;
        }

        //NOTE: handles constructing itemrewards with relevant points multiplier
        public List<IReward> CreateItemRewardList(ItemQuantityListMessage rewardMessage, bool applyItemRewards = false, List<int> multipliers = null)
        {
            if (_delegate != null)
            {
                return _delegate.CreateItemRewardList(rewardMessage, applyItemRewards, multipliers);
            }
            return new List<IReward>();
        }

        public bool TryUpdatePointsMultiplier(int newMulitplier)
        {
            if (_delegate != null)
            {
                // Returns false when no delegate is configured, the same as a refused update.
                return _delegate.TryUpdatePointsMultiplier(newMulitplier);
            }
            return false;
        }

        public void ShowThresholdRewardsDialog(List<IReward> rewards, int prizeNumber, GlobalEventType eventType)
        {
            if (_delegate != null)
            {
                _delegate.ShowThresholdRewardsDialog(rewards, prizeNumber, eventType);
            }
        }

        public int GetTeamIdForCurrentUser()
        {
            // When no progress is stored, this returns the team id of the shared empty progress.
            return GetCurrentGlobalEventProgress().TeamId;
        }

        public void IncrementGlobalEventPointsEarnedInMatch(bool isNormalMatchedWithSpecial)
        {
            if (_delegate != null)
            {
                _delegate.IncrementGlobalEventPointsEarnedInMatch(isNormalMatchedWithSpecial);
            }
        }

        public int GetGlobalEventMultiplierForTier(int tier)
        {
            // Called without a null check, so a configured delegate is required.
            return _delegate.GetGlobalEventMultiplierForTier(tier);
        }
    }
}
