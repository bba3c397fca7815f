/*
 * Static helpers that read a quest's first task and its first criterion to find the level or world
 * the quest points at, to build in-level progress text and to open cross-promo links. Quests are
 * loaded by id through QuestManager or scanned from the visible quest list. The level or world id
 * is parsed from the criterion name, and 0 means none, so the Is-for checks test for a positive
 * result. Leaderboard reports and achievement unlocks go through the social platform utilities,
 * and leaderboard exceptions are swallowed.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Quests;
using UnityEngine;

namespace Belsavel.Game.Quests {
  public class AppQuestUtils {
    public AppQuestUtils() {
    }

    public static bool QuestIsForWorld(int questId) {
      return WorldForQuest(questId) > 0;
    }

    public static bool QuestIsForLevel(int questId) {
      return LevelForQuest(questId) > 0;
    }

    public static bool QuestIsForSpecificLevel(int questId, int levelId, bool includeCompleteLevelWithRating = true) {
      // With the flag false, rated-completion tasks are left out, so only tile-destroy quests can
      // match the level id.
      return LevelForQuest(questId, includeCompleteLevelWithRating) == levelId;
    }

    public static IQuest FirstQuestForLevel(int levelId) {
      List<IQuest> quests = VisibleQuestList.Instance.QuestList;
      for(int i = 0; i < quests.Count; i++) {
        // The list is scanned in order and the first match is returned; the result is null when
        // nothing matches.
        if(QuestIsForSpecificLevel(quests[i].Id, levelId, false)) {
          return quests[i];
        }
      }
      return null;
    }

    public static IQuest CollectAllBabiesQuestForWorld(int worldId) {
      List<IQuest>quests = VisibleQuestList.Instance.QuestList;
      for (int i = 0; i < quests.Count; i++) {
        // Quests with no tasks are skipped.
        IQuestTask task = quests[i].Tasks.IsEmpty() ? null : quests[i].Tasks[0];
        if (task == null) {
          continue; 
        }

        if(task.GetTaskType() == QuestTaskType.QuestTaskCollectBabies) {
          QuestTaskMessage questTask = task.GetData();
          if(questTask.criteria.Length > 0) {
            QuestCriterionMessage criterion = questTask.criteria[0];
            string worldIdString = criterion.name;
            // The criterion name holds the world id as decimal text. Empty names are skipped, and
            // text that is not a number makes int.Parse throw.
            if(!string.IsNullOrEmpty(worldIdString) && worldId == int.Parse(worldIdString)) {
              return quests[i];
            }
          }
        }
      }

      return null;
    }

    public static string ProgressStringForInLevelQuest(int questId) {
			// An unknown quest, or a quest with no tasks, yields an empty string.
			IQuest quest = QuestManager.Instance.LoadQuestById(questId);
			if (quest == null) 
			{
				return string.Empty;
			}
      
      if(quest.Tasks.Count <= 0) {
        return string.Empty;
      }

      IQuestTask questTask = quest.Tasks[0];
      if(questTask.GetTaskType() == QuestTaskType.QuestTaskDestroyTiles || questTask.GetTaskType() == QuestTaskType.QuestTaskDestroyTilesAndWin) {
        QuestTaskMessage taskData = questTask.GetData();
        if(taskData.criteria.Length > 0) {
          //For now just assume that each task will be of type F(x) = N where x is for one of the tile Types and N is just the target we want to destroy, ex destroy 20 Watermelons
          QuestCriterionMessage criteria = taskData.criteria[0];
          // The criterion's category is read as a tile type and exactTarget as the count to reach.
          // For example, exactTarget "20" with 7 such tiles counted gives "Title 7/20".
          int tileType = (int)criteria.category; 
          int target = int.Parse(criteria.exactTarget);
          int progress = AppGameController.Instance.CurrentTileCountForType((Tile.TileType)tileType);
          Belsavel.Quests.Quest quest1 = quest as Belsavel.Quests.Quest;
          return string.Format("{0} {1}/{2}", quest1.Title, progress, target);
        }
      }

      return string.Empty;
    }

    /// <summary>
    /// Returns true only when the first task is a play-any-level task; a quest with no tasks gives
    /// false.
    /// </summary>
    public static bool QuestIsForAnyLevel(int questId) {
      IQuest quest = QuestManager.Instance.LoadQuestById(questId);
      IQuestTask task = quest.Tasks.IsEmpty() ? null : quest.Tasks[0];

      if(task == null) {
        return false;
      }

      if(task.GetTaskType() == QuestTaskType.QuestTaskPlayAnyLevel) {
        return true;
      }

      return false;
    }

    /// <summary>
    /// The level id is parsed from the first criterion's name for the three destroy-tiles task
    /// types. Rated-completion tasks count only when the flag is true. Any other type, no criteria
    /// or a null name returns 0; a name of "12" returns 12.
    /// </summary>
    public static int LevelForQuest(int questId, bool includeCompleteLevelWithRating = true) {
      IQuest quest = QuestManager.Instance.LoadQuestById(questId);
      IQuestTask task = quest.Tasks.IsEmpty() ? null : quest.Tasks[0];

      if(task == null) {
        return 0;
      }
      
      if(task.GetTaskType() == QuestTaskType.QuestTaskDestroyTiles || 
        task.GetTaskType() == QuestTaskType.QuestTaskDestroyTilesAndWin || 
        task.GetTaskType() == QuestTaskType.QuestTaskDestroyTilesSingleMove ||
        (task.GetTaskType() == QuestTaskType.QuestTaskCompletePuzzleLevelWithRating && includeCompleteLevelWithRating == true))
      {
        QuestTaskMessage taskData = task.GetData();
        if(taskData.criteria.Length > 0) {
          QuestCriterionMessage criteria = taskData.criteria[0];
          string sLevelId = criteria.name;
          if(sLevelId != null) {
            return int.Parse(sLevelId);
          }
        }
      }
      
      return 0;
    }

    /// <summary>
    /// Works like LevelForQuest, but for collect-babies and stars-on-world tasks, and returns the
    /// world id or 0.
    /// </summary>
    public static int WorldForQuest(int questId) {
      IQuest quest = QuestManager.Instance.LoadQuestById(questId);
      IQuestTask task = quest.Tasks.IsEmpty() ? null : quest.Tasks[0];

      if(task == null) {
        return 0;
      }

      if(task.GetTaskType() == QuestTaskType.QuestTaskCollectBabies || task.GetTaskType() == QuestTaskType.QuestTaskHaveStarsOnWorld) {      
        QuestTaskMessage taskData = task.GetData();
        if(taskData.criteria.Length > 0) {
          QuestCriterionMessage criteria = taskData.criteria[0];
          string sWorldId = criteria.name;
          if(sWorldId != null) {
            return int.Parse(sWorldId);
          }
        }
      }

      return 0;
    }

    /// <summary>
    /// Checks the first task only; a quest with no tasks returns false.
    /// </summary>
    public static bool QuestHasCollectBabiesTask(int questId) {
      IQuest quest = QuestManager.Instance.LoadQuestById(questId);
      IQuestTask task = quest.Tasks.IsEmpty() ? null : quest.Tasks[0];

      if(task != null && task.GetTaskType() == QuestTaskType.QuestTaskCollectBabies) {
        return true;
      }

      return false;
    }

    public static void TriggerCrossPromoAction(IQuest quest) {
      // The first task's action text has the "goToUrl:" substring removed and is handed to
      // Application.OpenURL.
      IQuestTask task = quest.Tasks.GetFirst();
      QuestTaskMessage message = task.GetData();
      string action = message.action;
      action = action.RemoveSubstring("goToUrl:");
      Application.OpenURL(action);
    }

    public static void UpdateSocialPlatformLeaderboards(int furthestLevelId, int worldId, int starsOnWorld) {
      // Update the global high score for level progress
      try {
        // The callback does nothing, and any exception is swallowed so the world leaderboard
        // update below still runs.
        Belsavel.Social.SocialPlatformUtils.Instance.ReportScore(furthestLevelId, Singleton<SocialPlatform>.Instance.GlobalLeaderboardId, (result) => {
        });
      } catch (Exception) {
      }

      // Update the high score for stars obtained in each world (if enabled)
      try {
				if (Singleton<SocialPlatform>.Instance.WorldLeaderboardIds != null) {
					// The ids are indexed by world id. A world with no entry throws, and the catch
					// absorbs it.
					string worldLeaderboardId = Singleton<SocialPlatform>.Instance.WorldLeaderboardIds[worldId];
					if(worldLeaderboardId != null) {
						Belsavel.Social.SocialPlatformUtils.Instance.ReportScore(starsOnWorld, worldLeaderboardId, null);
					}
				}
      } catch (Exception) {
      }
    }

    public static void CompleteSocialPlatformAchievement(string achievementId) {
      if (achievementId != null) {
				// The unlock is requested with no callback.
				Belsavel.Social.SocialPlatformUtils.Instance.UnlockAchievement(achievementId, null);
      }
    }
  }
}
