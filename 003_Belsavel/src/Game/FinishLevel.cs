/*
 * Records the end of a puzzle level: stars, baby rewards, level progress and unlocks, and energy
 * refunds. It also updates user level and experience, broadcasts events and adds King of the Hill,
 * global and replay event progress. A change event message is sent to the server with the level's
 * statistics. Attempts per level persist in PlayerPrefs as a serialized dictionary, which is
 * loaded once and cached. The public fields must be assigned before DoFinishLevelActions runs.
 */
using FacebookCore;
using S8Plugins;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Energy;
using Belsavel.Events;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Game.LimitedTimeEvents.GlobalEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.ReplayEvent;
using Belsavel.Game.Quests;
using Belsavel.Puzzle;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Belsavel.Game {
  public class FinishLevel {
    
    public AppPuzzleGame game;
    public PuzzleLevelProgressDictionary levelProgressDictionary;
    public IEnergyManager energyManager;
    public AppBoardLevelState levelState;

    public const string PLAYER_PREF_ATTEMPS_KEY = "playerPrefAttempsKey";
    IntToIntDictionaryMessage _levelIdToAttempts;

    /// <summary>
    /// Read from PlayerPrefs on first use only. Later writes update this cached object and then
    /// rewrite the whole preference.
    /// </summary>
    IntToIntDictionaryMessage _LevelIdToAttempts {
      get {
        if(_levelIdToAttempts == null) {
          string attemptsString = PlayerPrefs.GetString(PLAYER_PREF_ATTEMPS_KEY);
          _levelIdToAttempts = new IntToIntDictionaryMessage();
          _levelIdToAttempts.Deserialize(Convert.FromBase64String(attemptsString));
        }
        return _levelIdToAttempts;
      }
    }


    public void DoFinishLevelActions(bool won) {
      List<int> acquiredBabyIds = new List<int>();
      
      // ScoreCalculator never returns null, so in practice only a missing game stops the method
      // here.
      if (game == null || game.ScoreCalculator == null) {
        return;
      }
      
      int levelPlayed = game.levelData.LevelData.levelId;
      
      int score = game.ScoreCalculator.Score;
      bool leftGame = false;
      int stars = 0;
      if(won) {
        // A win always gives at least one star. For example, 0 stars from the calculator becomes
        // 1, and 3 stays 3.
        stars = Mathf.Max(game.Stars(), 1);
        acquiredBabyIds = game.WinCondition.BabiesAcquirable();
        foreach (int babyId in acquiredBabyIds) {
          BabyManager.Instance.AcquireBabyWithBabyId(babyId);
        }
      }

      if (!won) {
        // For a loss, no moves made gives -1 stars. Moves still left means the player left early.
        // Otherwise it is 0 stars.
        if (game.movesMade == 0) {
          stars = -1;
        } else if(game.movesLeft > 0) {
          leftGame = true;
        }
      }
      
      // The message is built before progress is updated, and it uses the stars and left-early flag
      // set above.
      SendFinishLevelChangeEventMessage(
        levelPlayed, score, stars, leftGame, acquiredBabyIds
      );

      // The old stars are read before the update so the experience gain below is the difference.
      int oldStarsForLevel = levelProgressDictionary.StarsForLevel(levelPlayed);
      levelProgressDictionary.UpdateLevelProgressForLevel(levelPlayed, score, stars);
      levelProgressDictionary.UnlockLevels(PuzzleLevelDataDictionary.Instance);

      if(won) {
        // A win refunds the level's energy cost.
        energyManager.AddToEnergy(game.levelData.levelData.energyCost, false);
        
        List<int> furthestLevels = PuzzleLevelDataDictionary.Instance.FurthestLevels(levelProgressDictionary);
        // The user level only rises, here to the first of the furthest levels. Each rise starts
        // package downloads.
        if (Singleton<UserInfo>.Instance.Level < furthestLevels[0]) {
          Singleton<UserInfo>.Instance.Level = furthestLevels[0];
          PackageManager.Instance.StartDownloading();
        }
        
        // Example: 1 star before and 3 now adds 2 experience.
        if (stars > oldStarsForLevel) {
          int starDifference = stars - oldStarsForLevel;
          Singleton<UserInfo>.Instance.Experience += starDifference;
          
          int regionId = game.levelData.levelData.regionId;
          // This sum runs after the update, so it includes this level's new stars.
          int totalStars = 0;
          int[] levelIdsInWorld = Singleton<Worlds>.Instance.LevelIdsInWorld(regionId);
          for(int i = 0; i < levelIdsInWorld.Length; i++) {
            totalStars += levelProgressDictionary.StarsForLevel(levelIdsInWorld[i]);
          }
          
          HaveStarsOnWorldEvent haveStarsOnWorldEvent = new HaveStarsOnWorldEvent(regionId.ToString(),
                                                      totalStars);
          EventManager.BroadcastEvent(haveStarsOnWorldEvent);

          AppQuestUtils.UpdateSocialPlatformLeaderboards(Singleton<UserInfo>.Instance.Level, regionId, totalStars);
        }
        
        CompletePuzzleLevelEvent completePuzzleLevelEvent = new CompletePuzzleLevelEvent(
                                                                  levelPlayed.ToString(), stars, score);
        EventManager.BroadcastEvent(completePuzzleLevelEvent);

        // Beating the King of the Hill world's last level takes the throne.
        if (AppLimitedTimeEventUtil.IsKingOfTheHillLevelByLevelId(levelPlayed)) {
          // Only the last level id in its world's list counts as taking the throne.
          int[] levelIdsInWorld = Singleton<Worlds>.Instance.LevelIdsInWorld(Singleton<Worlds>.Instance.WorldIdForLevelId(levelPlayed));
          if (levelIdsInWorld[levelIdsInWorld.Length - 1] == levelPlayed) {
            KingOfTheHillEventManager.Instance.HandleCompleteLastLevel();
          }
        }
      }

      // A player who left early gets no finish event, just as they get no event points in the
      // message.
      if (!leftGame) {
        FinishPuzzleLevelEvent finishPuzzleLevelEvent = new FinishPuzzleLevelEvent(
                                                             levelPlayed.ToString());
        EventManager.BroadcastEvent(finishPuzzleLevelEvent);
      }

      BoostController.Instance.ClearAllBoosts();
      BugsnagExtensions.Instance.LeaveBreadcrumb(string.Format("FinishLevel: LevelId:{0}, Won:{1}", levelPlayed, won));
      // The frame rate and dialog times of the level go out with its end.
      if (PerformanceTracking.PerformanceTracker.PerfTracker != null) {
        PerformanceTracking.PerformanceTracker.PerfTracker.Flush();
      }
    }

    void SendFinishLevelChangeEventMessage(
          int levelId, int score, int stars,
          bool leftGameEarly, List<int> acquiredBabyIds) {
      // Moves made and moves left in the message come from levelState, not from game.
      int movesLeftAtWin = levelState.movesLeftAtWin;
      
      FinishLevelChangeEventMessage finishLevelChangeEventMessage = new FinishLevelChangeEventMessage();
      finishLevelChangeEventMessage.levelNumber = levelId;
      finishLevelChangeEventMessage.score = score;
      finishLevelChangeEventMessage.stars = stars;
      finishLevelChangeEventMessage.movesMade = levelState.movesMadeAtWin;
      finishLevelChangeEventMessage.timesReshuffled = levelState.timesReshuffled;
      finishLevelChangeEventMessage.resourcesAtEndOfGame = movesLeftAtWin;
      finishLevelChangeEventMessage.allItemsUsed = levelState.allItemsUsed;
      finishLevelChangeEventMessage.allPaidItemsUsed = levelState.allPaidItemsUsed;
      finishLevelChangeEventMessage.revision = game.levelData.appLevelRevision;
      finishLevelChangeEventMessage.winConditionRemaining = game.WinCondition.WinConditionRemaining();
      finishLevelChangeEventMessage.leftGameEarly = leftGameEarly;
      finishLevelChangeEventMessage.seed = game.LevelSeed;
      finishLevelChangeEventMessage.goalType = (int)game.GetLevelType();
      finishLevelChangeEventMessage.startingMoves = game.levelData.appLevel.resourceAmount;
      finishLevelChangeEventMessage.goalProgress = game.WinCondition.GoalProgress();
      finishLevelChangeEventMessage.acquiredBabies = acquiredBabyIds;
      if (!leftGameEarly) {
        AddGlobalEventPoints(levelId, finishLevelChangeEventMessage);
        // A loss has 0 or -1 stars, so stars > 0 means a win and picks the win multiplier.
        AddReplayEventTokens(levelId, stars > 0, finishLevelChangeEventMessage);
      }

      int attempts = GetAttemptsForLevelId(levelId);
      
      // A level ended with no move doesn't count. Example: stored 4 and 2 moves made sends 5 and
      // stores 5, while 0 moves sends 4 and stores nothing.
      if(game.movesMade > 0) {
        attempts++;
        AddAttemptForLevelId(levelId);
      }
      finishLevelChangeEventMessage.attempts = attempts;

      ChangeEventController.Instance.AddChangeEvent(finishLevelChangeEventMessage);
      // The timer is allowed to send again once this event is queued.
      ChangeEventController.Instance.cantSendOnTimer = false;
    }

    /// <summary>
    /// The global event's points earned in the level go to the player's progress, which grants the
    /// threshold rewards reached, and to the server with the level.
    /// </summary>
    void AddGlobalEventPoints(int levelId, FinishLevelChangeEventMessage message) {
      GlobalEventProgress progress = GlobalEventManager.Instance.GetCurrentGlobalEventProgress();
      int points = GlobalEventManager.Instance.GlobalEventPointsEarnedInGame;
      // No points, no promotion event, or a level that doesn't show global progress leaves both
      // the progress and the message unchanged.
      if (points <= 0 || progress.PromotionEventId <= 0 || !GlobalEventUtils.ShouldShowGlobalEventProgressForLevelId(levelId)) {
        return;
      }
      // Points are added before thresholds are granted, so the rewarded points written next
      // include any rewards this game unlocked.
      progress.AddPoints(points);
      message.globalEventPointsEarned = points;
      GlobalEventManager.Instance.GrantThresholdRewards(progress);
      message.globalEventRewardedPoints = progress.RewardedPoints;
      message.globalEventPromotionEventId = progress.PromotionEventId;
    }

    /// <summary>
    /// In a replay level the tokens collected, times the payer bucket's multiplier for a win or a
    /// loss, are the event's progress, here and on the server; a won level cools down out of the
    /// replay levels.
    /// </summary>
    void AddReplayEventTokens(int levelId, bool won, FinishLevelChangeEventMessage message) {
      IReplayEvent replayEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();
      if (!ReplayEventManager.Instance.IsReplayLevel(replayEvent, levelId)) {
        return;
      }
      ReplayEventPayerBucketsMessage buckets = replayEvent.ReplayEventPayerBuckets;
      // Example: 5 tokens collected with a win multiplier of 2 gives 10.
      int tokens = ReplayEventTokenManager.Instance.tokensCollected * (won ? buckets.winMultiplier : buckets.loseMultiplier);
      message.replayTokensEarned = tokens;
      if (tokens > 0) {
        ReplayEventManager.Instance.GainCachedReplayEventProgress(replayEvent, tokens);
        ChangeEventController.Instance.AddChangeEvent(new ReplayEventProgressChangeEventMessage {
          eventId = replayEvent.EventId, eventStartTime = replayEvent.StartTime, progressGained = tokens });
      }
      // The level is completed for every replay level, even when no tokens were earned.
      ReplayEventManager.Instance.CompleteReplayLevel(levelId, won);
    }

    /// <summary>
    /// The count is read again plus one, then the whole dictionary is written back as base64.
    /// </summary>
    private void AddAttemptForLevelId(int levelId) {
      int attempts = GetAttemptsForLevelId(levelId) + 1;
      _LevelIdToAttempts.data[levelId] = attempts;
      PlayerPrefs.SetString(PLAYER_PREF_ATTEMPS_KEY, Convert.ToBase64String(_LevelIdToAttempts.Serialize()));
    }

    /// <summary>
    /// A level with no entry returns 0.
    /// </summary>
    private int GetAttemptsForLevelId(int levelId) {
      return _LevelIdToAttempts.data.GetValueOrDefault(levelId);
    }
  }
}
