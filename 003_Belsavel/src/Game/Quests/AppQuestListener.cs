/*
 * Unlocks a social platform achievement when a completed quest carries an achievement id.
 * Initialize adds the handler to the static quest-complete event and returns a disposable whose
 * Dispose removes that handler. Each call to Initialize adds one more subscription.
 */
using System;
using Belsavel.Quests;

namespace Belsavel.Game.Quests {
  public class AppQuestListener : Singleton<AppQuestListener> {
    public AppQuestListener() {
    }

    void OnQuestCompleted(IQuest iquest) {
      Belsavel.Quests.Quest quest = iquest as Belsavel.Quests.Quest;
      if (quest.AchievementId != null) {
        AppQuestUtils.CompleteSocialPlatformAchievement(quest.AchievementId);
      }
    }

    public IDisposable Initialize() {
      QuestManager.OnQuestComplete += OnQuestCompleted;
      // Removal matches on the same target and method, so Dispose takes off exactly this
      // listener's handler.
      return new Unsubscriber(OnQuestCompleted);
    }

    private class Unsubscriber : IDisposable {
      QuestManager.QuestDelegate           _onQuestCompleted;

      public Unsubscriber(QuestManager.QuestDelegate completed) {
        _onQuestCompleted = completed;
      }

      public void Dispose() {
        QuestManager.OnQuestComplete -= _onQuestCompleted;
      }
    }
  }
}
