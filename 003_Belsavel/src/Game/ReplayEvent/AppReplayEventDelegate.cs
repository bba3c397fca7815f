/*
 * Keeps the per-player list of replay levels up to date and reports when replay events start,
 * expire or return leaderboard results. A coroutine started in the constructor polls every 0.8
 * seconds and raises the static started and expired events when an event's start or end time
 * passes between two polls. UpdateReplayLevelSet fills ReplayEventManager's level list from a
 * window below the player's furthest level, using IsEligibleLevel as the filter.
 * CompleteReplayLevel moves a won level into the cooldown dictionary, and UpdateCooldowns releases
 * the entries whose time has passed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Levels;
using Belsavel.Puzzle;
using Belsavel.Rewards;
using Belsavel.ReplayEvent;
using UnityEngine;

namespace Belsavel.Game.ReplayEvent
{
    public class AppReplayEventDelegate : IAPIRequestObserver, IReplayEventDelegate
    {
        /// <summary>
        /// PlayerPrefsX key for the "next" level (furthest + 1) that UpdateReplayLevelSet last
        /// rolled, so each such level gets one random roll and the furthest level is not offered
        /// again right after.
        /// </summary>
        const string kCheckedReplayLevelNext = "CheckedReplayLevelNext";

        public delegate void APIRequestCallback();

        /// <summary>
        /// These static events start with an empty handler, so they can be raised without a null
        /// check even when nothing is subscribed.
        /// </summary>
        public static event APIRequestCallback OnLeaderboardAPIRequestSuccess = delegate {};
        public static event APIRequestCallback OnLeaderboardAPIRequestError = delegate {};

        public delegate void AppReplayEventStarted();
        public static event AppReplayEventStarted OnAppReplayEventStarted = delegate {};

        public delegate void AppReplayEventExpired();
        public static event AppReplayEventExpired OnAppReplayEventExpired = delegate {};

        /// <summary>
        /// Minimum gap, in TimeUtils.Now units, between unforced leaderboard requests, counted from
        /// the last successful response.
        /// </summary>
        private int _leaderboardAPIRequestCooldown = 60;
        private long _lastLeaderboardLoadTime;

        private CoroutineHelper _updateCoroutine;
        private long _lastUpdateTime;

        public AppReplayEventDelegate()
        {
            _updateCoroutine = CoroutineHelper.StartCoroutine(UpdateEventCoroutine(), null);
        }

        ~AppReplayEventDelegate()
        {
            // The finalizer stops the polling coroutine through Cleanup.
            Cleanup();
        }

        private void Cleanup()
        {
            if (_updateCoroutine != null)
            {
                _updateCoroutine.Stop();
            }
        }

        /// <summary>
        /// Polls without end; only stopping the CoroutineHelper ends it.
        /// </summary>
        private IEnumerator UpdateEventCoroutine()
        {
            while(true)
            {
                RefreshEvent();
                yield return new WaitForSeconds(0.8f);
            }
        }

        private void RefreshEvent()
        {
            // The first poll only records a baseline, so events whose times had already passed
            // when polling started raise nothing.
            if (_lastUpdateTime == 0)
            {
                _lastUpdateTime = TimeUtils.Now;
                return;
            }

            long now = TimeUtils.Now;

            var iter = ReplayEventDictionaryFactory.GetReplayEventDictionary().GetEnumerator();
            if (iter != null)
            {
                while(iter.MoveNext())
                {
                    IReplayEvent e = iter.Current as IReplayEvent;

                    // The half-open window (last, now] fires each boundary once. With last 100 and
                    // now 101, StartTime 101 fires, and on the next poll last is 101, so it does
                    // not fire again. Start and end are checked separately, so a poll that spans
                    // both raises both events.
                    if (_lastUpdateTime < e.StartTime && e.StartTime <= now)
                    {
                        OnAppReplayEventStarted();
                    }

                    if (_lastUpdateTime < e.EndTime && e.EndTime <= now)
                    {
                        OnAppReplayEventExpired();
                    }
                }
            }
            // Moving the baseline forward after the scan keeps each crossing from firing again.
            _lastUpdateTime = now;
        }

        public void CompleteReplayLevel(int levelId, bool levelSuccess = true)
        {
            // A failed attempt leaves both the list and the cooldowns unchanged.
            if (levelSuccess)
            {
                var currentReplayLevels = ReplayEventManager.Instance.CurrentReplayLevels;
                var cooldownLevelDictionary = ReplayEventManager.Instance.CooldownLevelDictionary;

                currentReplayLevels.Remove(levelId);

                var cooldownTime = AppConstants.Instance.ReplayEventLevelCooldown;

                // Stores an expiry time (now + ReplayEventLevelCooldown), not a duration, and
                // overwrites any earlier expiry for the level. While the entry exists,
                // IsEligibleLevel rejects the level; UpdateCooldowns removes it once the time has
                // passed.
                cooldownLevelDictionary[levelId] = TimeUtils.Now + cooldownTime;
                
                // Both edited collections are assigned back through the manager's setters.
                ReplayEventManager.Instance.CurrentReplayLevels = currentReplayLevels;
                ReplayEventManager.Instance.CooldownLevelDictionary = cooldownLevelDictionary;
            }
        }

        public void UpdateCooldowns()
        {
            int numUpdated = 0;
            var cooldownLevelDictionary = ReplayEventManager.Instance.CooldownLevelDictionary;
            // Iterates a copy because removing from a Dictionary while enumerating it throws.
            var copyCooldownDictionary = new Dictionary<int, long>(cooldownLevelDictionary);
            var iter = copyCooldownDictionary.GetEnumerator();
            long currentTimestamp = TimeUtils.Now;
            while (iter.MoveNext())
            {
                // The test is strictly earlier than now, so an entry that expires exactly now
                // stays until a later call.
                if (iter.Current.Value < currentTimestamp)
                {
                    cooldownLevelDictionary.Remove(iter.Current.Key);
                    ++numUpdated;
                }
            }

            // Writes back only when at least one entry expired.
            if (numUpdated > 0)
            {
                ReplayEventManager.Instance.CooldownLevelDictionary = cooldownLevelDictionary;
            }
        }

        /// <summary>
        /// Rejects a level that is already listed, is cooling down, is on the blacklist (a null
        /// blacklist is skipped), has no level data or carries a tutorial, or lies on the special
        /// limited-time world page; otherwise returns true.
        /// </summary>
        private bool IsEligibleLevel(int levelId, List<int> replayLevelList, Dictionary<int, long> cooldowns)
        {
            if (replayLevelList.Contains(levelId))
            {
                return false;
            }

            if (cooldowns.ContainsKey(levelId))
            {
                return false;
            }

            if (AppConstants.Instance.ReplayEventLevelBlacklist != null && AppConstants.Instance.ReplayEventLevelBlacklist.Contains(levelId))
            {
                return false;
            }

            var levelData = AppLevelDataDictionary.Instance[levelId];
            if (levelData == null || levelData.tutorial != null)
            {
                return false;
            }

            if (levelData.LevelData.pageId == AppLimitedTimeEventUtil.SpecialWorldNumber())
            {
                return false;
            }

            return true;
        }

        public void UpdateReplayLevelSet()
        {
            int currentFurthestLevel = PuzzleLevelDataDictionary.Instance.FurthestLevelInNormalWorld(PuzzleLevelProgressDictionary.Instance);
            
            // Below the minimum level nothing changes, not even the stored next-level key.
            if (currentFurthestLevel < AppConstants.Instance.ReplayEventMinLevel)
            {
                return;
            }

            var currentReplayLevels = ReplayEventManager.Instance.CurrentReplayLevels;
            var cooldownLevelDictionary = ReplayEventManager.Instance.CooldownLevelDictionary;

            int maxWindow = AppConstants.Instance.ReplayEventMaxWindow;
            
            // Example: ReplayEventLowestReplayLevel 5, furthest 100 and window 30 give 70; with
            // furthest 20 the result is 5.
            int lowestPossibleReplayLevel = System.Math.Max(AppConstants.Instance.ReplayEventLowestReplayLevel,
                                                            currentFurthestLevel - maxWindow);

            // The target covers listed levels plus cooling-down levels. Example: furthest 100,
            // lowest 5 and proportion 0.1 give ceil(9.5) = 10, which a maximum of 15 leaves at 10.
            int targetNumberOfLevels = System.Math.Min(AppConstants.Instance.ReplayEventMaxNumberOfReplayLevels, 
                (int)System.Math.Ceiling((currentFurthestLevel - AppConstants.Instance.ReplayEventLowestReplayLevel) * AppConstants.Instance.ReplayEventProportionOfEligibleLevels));

            int numAdded = 0;

            int lastCheckedLevel = PlayerPrefsX.GetInt(kCheckedReplayLevelNext);

            // add current furthest level if it is eligible
            if (currentFurthestLevel != (lastCheckedLevel - 1) && currentFurthestLevel != (lastCheckedLevel) &&
                IsEligibleLevel(currentFurthestLevel, currentReplayLevels, cooldownLevelDictionary))
            {
                // The furthest level is skipped when it equals the last rolled next level, since
                // it had its roll then, or the level before it, since furthest is unchanged. With
                // a stored 41, furthest 40 or 41 is skipped and 43 is checked.
                currentReplayLevels.Add(currentFurthestLevel);
                ++numAdded;
            }

            // include 'next' level
            int nextLevel = currentFurthestLevel + 1;
            // Each distinct next level is stored and rolled once; a later call with the same
            // furthest level skips the roll.
            if (nextLevel != lastCheckedLevel)
            {
                PlayerPrefsX.SetInt(kCheckedReplayLevelNext, (int)nextLevel);

                // Random.Range with floats includes both ends, so a probability of 1 always
                // passes.
                float randomValue = UnityEngine.Random.Range(0.0f, 1.0f);
                if (randomValue <= AppConstants.Instance.ReplayEventProbabilityOfNextLevelBeingReplayEventLevel)
                {
                    if (IsEligibleLevel(nextLevel, currentReplayLevels, cooldownLevelDictionary))
                    {
                        currentReplayLevels.Add(nextLevel);
                        ++numAdded;
                    }
                }
            }

            // remove any levels < lowest possible replay level
            while (currentReplayLevels.Count > 0 && currentReplayLevels[0] < lowestPossibleReplayLevel)
            {
                // Relies on the list being ascending, as the final Sort leaves it. It drops only
                // the leading run below the window, removing each item by value.
                currentReplayLevels.Remove(currentReplayLevels[0]);
            }

            // Every cooldown entry counts toward the target, even levels that are now below the
            // window.
            int numInCooldown = cooldownLevelDictionary.Count;

            // if we've got more than our target do nothing
            if ((currentReplayLevels.Count + numInCooldown) >= targetNumberOfLevels)
            {
                // Returns without sorting, keeping any furthest or next level added above.
                ReplayEventManager.Instance.CurrentReplayLevels = currentReplayLevels;
                return;
            }

            // otherwise, we've got to find some level to add and add them

            // a. gather eligible levels in window (not requiring 'recency')
            List<int> potentialLevels = new List<int>();
            // Candidates run from the window's low edge up to but not including the furthest
            // level, in ascending order, which IndexOfFirstEligibleLevel depends on.
            for (int lvl = lowestPossibleReplayLevel; lvl < currentFurthestLevel; ++lvl)
            {
                if (IsEligibleLevel(lvl, currentReplayLevels, cooldownLevelDictionary))
                {
                    potentialLevels.Add(lvl);
                }
            }

            // Example: furthest 100 with a force-add window of 10 gives 90; the floor of 1 applies
            // to low levels.
            int forceableLevel = System.Math.Max(1, currentFurthestLevel - AppConstants.Instance.ReplayEventNumberOfPreviousLevelsInForceAddWindow);

            // b. identify if the current list has any levels eligible for forcing add, exclude the current furthest/next levels from this check
            int indexOfFirstEligibleForceAddLevel = IndexOfFirstEligibleLevel(potentialLevels, forceableLevel);
            if (indexOfFirstEligibleForceAddLevel >= 0)
            {
                var currentReplayLevelsCopy = new List<int>(currentReplayLevels);
                // The furthest and next levels are taken out of the copy so they do not count as
                // existing recent levels.
                currentReplayLevelsCopy.Remove(currentFurthestLevel);
                currentReplayLevelsCopy.Remove(currentFurthestLevel+1);
                int indexOfExistingEligibleForceAddLevel = IndexOfFirstEligibleLevel(currentReplayLevelsCopy, forceableLevel);

                int numEligibleForceLevel = 0;
                if (indexOfExistingEligibleForceAddLevel >= 0)
                {
                    // On an ascending list every item from the found index onward is at least
                    // forceableLevel. Example: [72, 91, 95] with forceableLevel 90 gives index 1
                    // and 2 existing levels, so a force-add count of 3 leaves 1 to add.
                    numEligibleForceLevel = (currentReplayLevelsCopy.Count - indexOfExistingEligibleForceAddLevel);
                }

                int numToForceAdd = AppConstants.Instance.ReplayEventNumberOfLevelsToForceAdd - numEligibleForceLevel;

                if (numToForceAdd > 0)
                {
                    List<int> eligibleForceAddLevels = new List<int>();
                    for (int i = indexOfFirstEligibleForceAddLevel; i < potentialLevels.Count; ++i)
                    {
                        eligibleForceAddLevels.Add(potentialLevels[i]);
                    }

                    // Forced levels are picked at random from the recent tail, and each is removed
                    // from potentialLevels so the fill below cannot add it twice.
                    eligibleForceAddLevels.Shuffle();
                    for (int i = 0; i < numToForceAdd && i < eligibleForceAddLevels.Count; ++i)
                    {
                        currentReplayLevels.Add(eligibleForceAddLevels[i]);
                        potentialLevels.Remove(eligibleForceAddLevels[i]);
                    }
                }
            }

            // shuffle, so if there are changes to proportion we don't always start from the beginning (mid-game players will quickly have 15 replay levels, at that point we would
            // stop including new replay levels from the further back in their palyable sets)
            potentialLevels.Shuffle();

            // Forced adds count against the target; if they already reach it, this is zero or
            // negative and the loop adds nothing.
            int targetRemainingLevels = targetNumberOfLevels - currentReplayLevels.Count - numInCooldown;
            for (int i = 0, numToAdd = System.Math.Min(targetRemainingLevels, potentialLevels.Count); i < numToAdd; ++i)
            {
                currentReplayLevels.Add(potentialLevels[i]);
            }

            // Sorting restores the ascending order that the trimming loop needs on the next call.
            currentReplayLevels.Sort();
            ReplayEventManager.Instance.CurrentReplayLevels = currentReplayLevels;
        }

        /// <summary>
        /// Linear scan that returns the first index whose value is at least minLevel, or -1.
        /// Callers treat the whole tail from that index as qualifying, which holds only for
        /// ascending lists.
        /// </summary>
        private int IndexOfFirstEligibleLevel(List<int> levels, int minLevel)
        {
            for (int i = 0; i < levels.Count; ++i)
            {
                if (levels[i] >= minLevel)
                {
                    return i;
                }
            }

            return -1;
        }

        public string NameForLeagueId(int leagueId)
        {
            // Looks up the localized name under a key built from the id; league 3 reads
            // "REPLAYEVENT:LEAGUE_DISPLAY_NAME_FOR_3".
            return AppStrings.Instance.StringForKey(String.Format("REPLAYEVENT:LEAGUE_DISPLAY_NAME_FOR_{0}", leagueId));
        }

        public int TutorialIdToPlay()
        {
            var replayEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();
            // Holds the furthest normal-world level, which is compared with ReplayEventMinLevel.
            var currentPageIndex = PuzzleLevelDataDictionary.Instance.FurthestLevelInNormalWorld(PuzzleLevelProgressDictionary.Instance);

            if (replayEvent != null && 
                replayEvent.WorldMapTutorialId > 0 && 
                currentPageIndex >= AppConstants.Instance.ReplayEventMinLevel)
            {
                var tutorialId = replayEvent.WorldMapTutorialId;
                var tutorial = TutorialDictionary.Instance[tutorialId];
                if (tutorial != null &&
                    !Singleton<Tutorial>.Instance.InTutorial &&
                    !PuzzleUserInfo.Instance.HasCompletedTutorial(tutorialId))
                {
                    return tutorialId;
                }
            }

            // Returns 0 when there is no event, no tutorial id, the player is below the minimum
            // level, the tutorial is missing, a tutorial is already running or this one is
            // completed.
            return 0;
        }

        public int GiveFreeTokensTutorialIdToPlay()
        {
            var replayEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();

            // The free-tokens tutorial is offered only while the initial bonus is unclaimed and
            // the tutorial is not completed; 0 means none.
            if (replayEvent != null && 
                replayEvent.GiveFreeTokensTutorialId > 0 && 
                !PuzzleUserInfo.Instance.ReceivedReplayEventInitialBonus && 
                !PuzzleUserInfo.Instance.HasCompletedTutorial(replayEvent.GiveFreeTokensTutorialId))
            {
                return replayEvent.GiveFreeTokensTutorialId;
            }
            
            return 0;
        }

        public bool ShouldShowReplayEventIntroDialog()
        {
            var week = AppConstants.Instance.ReplayEventWeek;
            // The intro dialog shows only in weeks 1 and 2, only while a tutorial is pending, and
            // once per week.
            if (ReplayEventManager.Instance.TutorialIdToPlay() <= 0 || week <= 0 || week > 2)
            {
                return false;
            }

            // A week with no entry reads as 0, so it counts as unseen.
            if (PuzzleUserInfo.Instance.ReplayEventIntroDialogSeenTimes.GetValueOrDefault(week) > 0)
            {
                return false;
            }

            return true;
        }

        public void ReplayEventIntroDialogShown()
        {
            var week = AppConstants.Instance.ReplayEventWeek;
            // Records the current time, cast to int, as the seen marker;
            // ShouldShowReplayEventIntroDialog only checks that it is above 0. A change event
            // carrying the week is then queued.
            PuzzleUserInfo.Instance.ReplayEventIntroDialogSeenTimes.Add(week, (int)TimeUtils.Now);

            Core.ChangeEvents.ChangeEventController.Instance.AddChangeEvent(new Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage(week));
        }

        public bool GetLeaderboardProgress(bool forceLoad)
        {
            // _lastLeaderboardLoadTime starts at 0 and moves only on a successful response, so
            // after an error the next call sends again. Returns true when a request was sent.
            if (forceLoad || (_lastLeaderboardLoadTime + _leaderboardAPIRequestCooldown) <= TimeUtils.Now)
            {
                var getReplayEventLeaderboardMessage = new GetReplayEventLeaderboardMessage();

                var requestBuilder = new RequestBuilder(getReplayEventLeaderboardMessage);
                requestBuilder.WithObserver(this).Perform();

                return true;
            }

            return false;
        }

        public List<IReward> RewardsForProgress(IReplayEvent replayEvent, int currentProgress, int progressGained)
        {
            List<IReward> rewards = new List<IReward>();

            var tokenRewards = replayEvent.Rewards.tokenRewardsMessage;
            var tokenRewardsData = tokenRewards.data;
            var tokenRewardsKeys = new List<String>(tokenRewardsData.Keys);

            for (int i = 0; i < tokenRewardsKeys.Count; ++i)
            {
                var key = tokenRewardsKeys[i];
                // Pays every threshold key t with currentProgress - progressGained < t <=
                // currentProgress. Example: reaching 12 after gaining 5 pays keys 8 through 12 but
                // not 7. Every key must parse as an int.
                if (int.Parse(key) <= currentProgress && int.Parse(key) > (currentProgress - progressGained))
                {
                    var rewardDataList = tokenRewardsData[key];
                    var itemRewards = AppRewardFactory.GetRewardsForRewardListMessage(rewardDataList, true);
                    foreach (var itemReward in itemRewards)
                    {
                        rewards.Add(itemReward);    
                    }
                }
            }
            return rewards;
        }

        public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
        {
            // A response that arrives but reports failure goes through the error path: no
            // timestamp, and the error event fires.
            if (!response.callResult.success)
            {
                OnAPIRequestError(request, response);
                return;
            }

            this._lastLeaderboardLoadTime = TimeUtils.Now;
            OnLeaderboardAPIRequestSuccess();
        }

        public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
        {
            // The request and response are not inspected; listeners get only the signal.
            OnLeaderboardAPIRequestError();
        }
    }
}
