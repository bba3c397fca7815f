/*
 * A singleton that answers replay event questions for the game. It finds the current, previous and
 * past events by scanning whichever dictionary ReplayEventDictionaryFactory holds. It stores the
 * player's replay levels, level cooldowns and pass/fail counts in PlayerPrefsX; each is loaded on
 * first read and saved when the property is replaced. Token progress lives in the dictionary that
 * ReplayEventProgressDictionaryFactory returns. Gameplay decisions go to an IReplayEventDelegate.
 * GainCachedReplayEventProgress, GetNameForLeagueId and GetReplayEventLeaderboardProgress call the
 * delegate without a null check, so SetupWithDelegate must run first.
 */
using System;
using System.Collections.Generic;
using Belsavel.Rewards;
using Belsavel.Core;

namespace Belsavel.ReplayEvent
{
    public class ReplayEventManager
    {
        /// <summary>
        /// These are the PlayerPrefsX keys for the player's replay data. Each dictionary is stored
        /// as parallel arrays of keys and values.
        /// </summary>
        private const string USER_REPLAY_LEVELS = "userReplayLevels";
        private const string USER_COOLDOWN_LEVELS_KEYS = "userCooldownLevelsKeys";
        private const string USER_COOLDOWN_LEVELS_VALUES = "userCooldownLevelsValues";
        private const string USER_REPLAY_PROGRESS_KEYS = "userReplayProgressKeys";
        private const string USER_REPLAY_PROGRESS_PASS_VALUES = "userReplayProgressPassValues";
        private const string USER_REPLAY_PROGRESS_FAIL_VALUES = "userReplayProgressFailValues";

        /// <summary>
        /// The last rank and week the player saw. LeagueAdvancementChanged compares them with the
        /// live leaderboard.
        /// </summary>
        public const string USER_REPLAY_LAST_VIEWED_RANK = "userReplayLastViewedRank";
        public const string USER_REPLAY_LAST_VIEWED_WEEK = "userReplayLastViewedWeek";

        /// <summary>
        /// Instance creates this on first access. The constructor is public, so other instances can
        /// exist, each with its own caches.
        /// </summary>
        private static ReplayEventManager _instance;
        /// <summary>
        /// These three caches stay null until their property is first read, which loads them from
        /// PlayerPrefsX.
        /// </summary>
        private List<int> _currentReplayLevels;
        private Dictionary<int, long> _cooldownLevelDictionary;
        private Dictionary<int, PassFailCount> _replayLevelProgress;
        /// <summary>
        /// This class only adds to this list and never removes from it.
        /// </summary>
        private List<IReward> _receivedRewards;
        private IReplayEventDelegate _eventDelegate;

        public long startReplayEventLevelTime;

        public ReplayEventManager()
        {
        }

        public static ReplayEventManager Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new ReplayEventManager();
                return _instance;
            }
        }

        public List<IReward> ReceivedRewards
        {
            get
            {
                if (_receivedRewards == null)
                    _receivedRewards = new List<IReward>();
                return _receivedRewards;
            }
        }

        public void SetupWithDelegate(IReplayEventDelegate eventDelegate)
        {
            _eventDelegate = eventDelegate;
        }

        public IReplayEvent GetCurrentReplayEvent()
        {
            return GetReplayEvent(TimeUtils.Now);
        }

        /// <summary>
        /// Returns the first event whose window contains the given time, with both ends included.
        /// For example, for an event spanning 100 to 200, time 200 matches but 201 does not. If
        /// windows overlap, the result depends on the dictionary's enumeration order.
        /// </summary>
        public IReplayEvent GetReplayEvent(long time)
        {
            var replayEventEnumerator = ReplayEventDictionaryFactory.GetReplayEventDictionary().GetEnumerator();
            // The check guards against a null enumerator. The fallback dictionary's generic
            // enumerator is empty, so in that case the loop finds nothing and null is returned.
            if (replayEventEnumerator != null)
            {
                while (replayEventEnumerator.MoveNext())
                {
                    var replayEvent = replayEventEnumerator.Current as IReplayEvent;
                    if (time >= replayEvent.StartTime && time <= replayEvent.EndTime)
                    {
                        return replayEvent;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Picks the event that ended most recently, strictly before now. For example, with events
        /// ending at 50 and 80 and now at 90, the event ending at 80 is returned. An event ending
        /// exactly at now does not count, because it is still current.
        /// </summary>
        public IReplayEvent GetPreviousReplayEvent()
        {
            IReplayEvent eventPrev = null;
            var currTime = TimeUtils.Now;
            var enumerator = ReplayEventDictionaryFactory.GetReplayEventDictionary().GetEnumerator();
            if (enumerator == null)
                return null;
            // Starting below zero lets an event with EndTime 0 still be chosen.
            var endTimeMax = -1L;
            while (enumerator.MoveNext())
            {
                var potentialPrevEvent = enumerator.Current as IReplayEvent;
                if (potentialPrevEvent.EndTime < currTime && potentialPrevEvent.EndTime > endTimeMax)
                {
                    eventPrev = potentialPrevEvent;
                    endTimeMax = potentialPrevEvent.EndTime;
                }
            }
            return eventPrev;
        }

        /// <summary>
        /// Counts events whose StartTime is strictly before now, so running events count as well as
        /// finished ones. TimeUtils.Now is read again on each pass through the loop.
        /// </summary>
        public int NumberOfEventsUntilNow()
        {
            var numberOfEvents = 0;
            var enumerator = ReplayEventDictionaryFactory.GetReplayEventDictionary().GetEnumerator();
            if (enumerator == null)
                return numberOfEvents;
            while (enumerator.MoveNext())
            {
                var potentialPastEvent = enumerator.Current as IReplayEvent;
                if (potentialPastEvent.StartTime < TimeUtils.Now)
                {
                    numberOfEvents++;
                }
            }
            return numberOfEvents;
        }

        /// <summary>
        /// Loaded once from PlayerPrefsX, and a missing array gives an empty list. Changes made to
        /// the returned list are not saved; only assigning the property writes to PlayerPrefsX.
        /// </summary>
        public List<int> CurrentReplayLevels
        {
            get
            {
                if (_currentReplayLevels == null)
                {
                    int[] levelArray = PlayerPrefsX.GetIntArray(USER_REPLAY_LEVELS);
                    if (levelArray != null)
                    {
                        _currentReplayLevels = new List<int>(levelArray);
                    }
                    else
                    {
                        _currentReplayLevels = new List<int>();
                    }
                }
                return _currentReplayLevels;
            }
            set
            {
                _currentReplayLevels = value;
                SaveReplayLevelList();
            }
        }

        /// <summary>
        /// Maps a level id to its stored cooldown value, rebuilt from two parallel arrays. If their
        /// lengths differ, the extra entries are dropped; for example, 3 keys and 2 values give 2
        /// entries. A repeated stored key makes Add throw. As with the level list, changes are
        /// saved only when the property is assigned.
        /// </summary>
        public Dictionary<int, long> CooldownLevelDictionary
        {
            get
            {
                if (_cooldownLevelDictionary == null)
                {
                    _cooldownLevelDictionary = new Dictionary<int, long>();
                    int[] keySet = PlayerPrefsX.GetIntArray(USER_COOLDOWN_LEVELS_KEYS);
                    long[] valueSet = PlayerPrefsX.GetLongArray(USER_COOLDOWN_LEVELS_VALUES);
                    if (keySet != null && valueSet != null)
                    {
                        for (int i = 0; i < Math.Min(keySet.Length, valueSet.Length); i++)
                        {
                            _cooldownLevelDictionary.Add(keySet[i], valueSet[i]);
                        }
                    }
                }
                return _cooldownLevelDictionary;
            }
            set
            {
                _cooldownLevelDictionary = value;
                SaveCooldowns();
            }
        }

        /// <summary>
        /// Uses the same pattern with three parallel arrays, pairing a pass count and a fail count
        /// for each level. The entry count is the shortest of the three array lengths.
        /// </summary>
        public Dictionary<int, PassFailCount> ReplayLevelProgress
        {
            get
            {
                if (_replayLevelProgress == null)
                {
                    _replayLevelProgress = new Dictionary<int, PassFailCount>();
                    int[] keySet = PlayerPrefsX.GetIntArray(USER_REPLAY_PROGRESS_KEYS);
                    int[] passSet = PlayerPrefsX.GetIntArray(USER_REPLAY_PROGRESS_PASS_VALUES);
                    int[] failSet = PlayerPrefsX.GetIntArray(USER_REPLAY_PROGRESS_FAIL_VALUES);
                    if (keySet != null && passSet != null && failSet != null)
                    {
                        for (int i = 0; i < Math.Min(keySet.Length, Math.Min(passSet.Length, failSet.Length)); i++)
                        {
                            PassFailCount tempPassFailCount = new PassFailCount();
                            tempPassFailCount.passCount = passSet[i];
                            tempPassFailCount.failCount = failSet[i];
                            _replayLevelProgress.Add(keySet[i], tempPassFailCount);
                        }
                    }
                }
                return _replayLevelProgress;
            }
            set
            {
                _replayLevelProgress = value;
                SaveReplayLevelProgress();
            }
        }

        void SaveReplayLevelList()
        {
            PlayerPrefsX.SetIntArray(USER_REPLAY_LEVELS, _currentReplayLevels.ToArray());
        }

        /// <summary>
        /// Writes both arrays in the dictionary's enumeration order, so index i in the keys matches
        /// index i in the values. The getter relies on this when it reads them back.
        /// </summary>
        void SaveCooldowns()
        {
            int[] keySet = new int[_cooldownLevelDictionary.Count];
            long[] valueSet = new long[_cooldownLevelDictionary.Count];
            int i = 0;
            foreach (KeyValuePair<int, long> entry in _cooldownLevelDictionary)
            {
                keySet[i] = entry.Key;
                valueSet[i] = entry.Value;
                i++;
            }
            PlayerPrefsX.SetIntArray(USER_COOLDOWN_LEVELS_KEYS, keySet);
            PlayerPrefsX.SetLongArray(USER_COOLDOWN_LEVELS_VALUES, valueSet);
        }

        /// <summary>
        /// Uses the same flattening into three index-aligned arrays.
        /// </summary>
        void SaveReplayLevelProgress()
        {
            int[] keySet = new int[_replayLevelProgress.Count];
            int[] passSet = new int[_replayLevelProgress.Count];
            int[] failSet = new int[_replayLevelProgress.Count];
            int i = 0;
            foreach (KeyValuePair<int, PassFailCount> entry in _replayLevelProgress)
            {
                keySet[i] = entry.Key;
                PassFailCount tempPassFailCount = entry.Value;
                passSet[i] = tempPassFailCount.passCount;
                failSet[i] = tempPassFailCount.failCount;
                i++;
            }
            PlayerPrefsX.SetIntArray(USER_REPLAY_PROGRESS_KEYS, keySet);
            PlayerPrefsX.SetIntArray(USER_REPLAY_PROGRESS_PASS_VALUES, passSet);
            PlayerPrefsX.SetIntArray(USER_REPLAY_PROGRESS_FAIL_VALUES, failSet);
        }

        /// <summary>
        /// This wrapper and the next ones do nothing, or return a default, when no delegate is set.
        /// </summary>
        public void CompleteReplayLevel(int levelId, bool levelSuccess = true)
        {
            if (_eventDelegate != null)
            {
                _eventDelegate.CompleteReplayLevel(levelId, levelSuccess);
            }
        }

        public void UpdateCooldowns()
        {
            if (_eventDelegate != null)
            {
                _eventDelegate.UpdateCooldowns();
            }
        }

        /// <summary>
        /// Cooldowns are updated first, then the delegate rebuilds the replay level set. Both steps
        /// are skipped when there is no delegate.
        /// </summary>
        public void UpdateReplayLevelSet()
        {
            if (_eventDelegate != null)
            {
                UpdateCooldowns();
                _eventDelegate.UpdateReplayLevelSet();
            }
        }

        /// <summary>
        /// Adds tokens to the stored progress, reads back the new total, and asks the delegate for
        /// the rewards that match it. Every reward in ReceivedRewards is then applied, including
        /// rewards added by earlier calls, because the list is never cleared.
        /// </summary>
        public void GainCachedReplayEventProgress(IReplayEvent replayEvent, int progressGained)
        {
            ReplayEventProgressDictionaryFactory.GetReplayEventProgressDictionary().UpdateEventProgress(replayEvent.StartTime, replayEvent.EventId, progressGained);
            var progress = ReplayEventProgressDictionaryFactory.GetReplayEventProgressDictionary().GetEventProgress(replayEvent.StartTime, replayEvent.EventId);
            ReceivedRewards.AddRangeIfNotNull(_eventDelegate.RewardsForProgress(replayEvent, progress.CurrentNumberOfReplayEventTokens, progressGained));
            for (int i = 0; i < ReceivedRewards.Count; i++)
            {
                ReceivedRewards[i].Apply();
            }
        }

        /// <summary>
        /// A null event, or an event with no progress record, gives 0 tokens.
        /// </summary>
        public int GetCachedReplayEventProgress(IReplayEvent replayEvent)
        {
            if (replayEvent == null)
            {
                return 0;
            }
            var progress = ReplayEventProgressDictionaryFactory.GetReplayEventProgressDictionary().GetEventProgress(replayEvent.StartTime, replayEvent.EventId);
            if (progress == null)
            {
                return 0;
            }
            return progress.CurrentNumberOfReplayEventTokens;
        }
            
        /// <summary>
        /// True only when an event is given, the event has payer buckets, and the level is in
        /// CurrentReplayLevels. The first call loads that list from PlayerPrefsX.
        /// </summary>
        public bool IsReplayLevel(IReplayEvent replayEvent, int levelId)
        {
            return replayEvent != null && replayEvent.ReplayEventPayerBuckets != null && CurrentReplayLevels.Contains(levelId);
        }

        public int GetUserLeague()
        {
            return UserReplayEventLeaderboardInfo.Instance.getUserLeague();
        }

        public string GetNameForLeagueId(int leagueId)
        {
            return _eventDelegate.NameForLeagueId(leagueId);
        }
            
        public int TutorialIdToPlay()
        {
            if (_eventDelegate != null)
            {
                return _eventDelegate.TutorialIdToPlay();
            }
            return 0;
        }

        public int GiveFreeTokensTutorialIdToPlay()
        {
            if (_eventDelegate != null)
            {
                return _eventDelegate.GiveFreeTokensTutorialIdToPlay();
            }
            return 0;
        }

        public bool ShouldShowReplayEventIntroDialog()
        {
            if (_eventDelegate != null)
                return _eventDelegate.ShouldShowReplayEventIntroDialog();
            return false;
        }

        public void ReplayEventIntroDialogShown()
        {
            if (_eventDelegate != null)
                _eventDelegate.ReplayEventIntroDialogShown();
        }

        public bool GetReplayEventLeaderboardProgress(bool forceLoad = false)
        {
            return _eventDelegate.GetLeaderboardProgress(forceLoad);
        }

        /// <summary>
        /// Finds the player's rank in the bucketed leaderboard, which is 0 if the player is absent.
        /// Returns true only when the last viewed week equals currentWeek and the last viewed rank
        /// and the new rank fall into different advancement outcomes. The new rank and week are not
        /// stored here.
        /// </summary>
        public bool LeagueAdvancementChanged(int currentWeek)
        {
            var oldRank = GetLastViewedRank();
            var oldWeek = GetLastViewedWeek();
        
            var leaderboard = ReplayEventProgressLeaderboard.Instance;
            // When data exists but nothing has been ranked yet, the lists are ranked first so that
            // the loop below has ranks to read.
            if(leaderboard.HasData() && leaderboard.BucketedList.Count == 0)
            {
                leaderboard.RankAllLists();
            }
            var list = leaderboard.BucketedList;
            var newRank = 0;
            for (int i = 0; i < list.Count; i++)
            {
                // If the player's id appears more than once, the last match wins.
                if (list[i].userMessage.userId == UserInfo.Instance.Id)
                {
                    newRank = list[i].rank;
                }
            }

            if(oldWeek == currentWeek)
            {
                var oldLeagueAdvancement = GetLeagueAdvancementForRank(oldRank);
                var newLeagueAdvancement = GetLeagueAdvancementForRank(newRank);
                if (oldLeagueAdvancement != newLeagueAdvancement)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Compares the rank with the promotion and demotion thresholds for the user's league from
        /// SharedConstants; a league missing from either table gives 0. For example, with promotion
        /// 5 and demotion 20, rank 3 is a promotion, rank 20 a demotion and rank 10 stays the same.
        /// </summary>
        public LeagueAdvancement GetLeagueAdvancementForRank(int rank)
        {
            var leagueNumber = UserReplayEventLeaderboardInfo.Instance.getUserLeague();
            
            int promotionRankForLeague = Belsavel.Core.AppConstants.SharedConstants.Instance.ReplayEventPromotions.GetValueOrDefault(leagueNumber);
            int demotionRankForLeague = Belsavel.Core.AppConstants.SharedConstants.Instance.ReplayEventDemotions.GetValueOrDefault(leagueNumber);
        
            LeagueAdvancement leagueAdvancement = LeagueAdvancement.LeagueSame;
        
            // Promotion is tested first, so it wins when the two ranges overlap.
            if(rank < promotionRankForLeague)
            {
                leagueAdvancement = LeagueAdvancement.LeaguePromotion;
            }else if(rank >= demotionRankForLeague)
            {
                leagueAdvancement = LeagueAdvancement.LeagueDemotion;
            }
        
            return leagueAdvancement;
        }
    
        /// <summary>
        /// This uses Instance rather than this, so it reads the singleton's state even when called
        /// on another instance.
        /// </summary>
        public bool ShouldShowLeagueNotice(int week)
        {
            IReplayEvent currentReplayEvent = Instance.GetCurrentReplayEvent();
            return (currentReplayEvent != null && Instance.LeagueAdvancementChanged(week));
        }

        static public int GetLastViewedRank ()
        {
            return PlayerPrefsX.GetInt (USER_REPLAY_LAST_VIEWED_RANK);
        }

        static public int GetLastViewedWeek ()
        {
            return PlayerPrefsX.GetInt (USER_REPLAY_LAST_VIEWED_WEEK);
        }

        static public void SetLastViewedRank (int rank)
        {
            PlayerPrefsX.SetInt (USER_REPLAY_LAST_VIEWED_RANK, rank);
        }

        static public void SetLastViewedWeek (int week)
        {
            PlayerPrefsX.SetInt (USER_REPLAY_LAST_VIEWED_WEEK, week);
        }
    }
}
