// Game server stand-in: the player's quests (their tasks' progress, the completed ones), the rewards of a completed quest
// and the babies the player owns (the collection).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core.GameContext;

namespace GameServerStandIn
{
    public partial class PlayerState
    {
        /// <summary>
        /// Progress by quest id, as the game's QuestTask events report it (the QuestProgress model carries no fields).
        /// </summary>
        public readonly Dictionary<int, QuestProgressMessage> QuestProgress = new Dictionary<int, QuestProgressMessage>();
        public readonly HashSet<int> CompletedQuests = new HashSet<int>();

        private QuestProgressMessage ProgressOfQuest(int questId)
        {
            QuestProgressMessage progress;
            if (!QuestProgress.TryGetValue(questId, out progress))
            {
                QuestProgress[questId] = progress = new QuestProgressMessage { questId = questId };
            }
            return progress;
        }

        private void QuestTask(object e)
        {
            var task = (Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage) e;
            ProgressOfQuest(task.questId).SetProgressForTaskIndex(task.taskIndex, task.value);
        }

        /// <summary>
        /// A quest completes once; its rewards go to the player: gems, cash, experience, energy and its item, a baby.
        /// </summary>
        private void CompleteQuest(object e)
        {
            int questId = ((Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage) e).questId;
            var quests = MessageBuilder.GetMember(Model0("Quests"), "values") as IEnumerable;
            var quest = quests == null ? null : quests.Cast<QuestMessage>().FirstOrDefault(q => q.questId == questId);
            if (quest == null || !CompletedQuests.Add(questId))
            {
                return;
            }
            ProgressOfQuest(questId);
            MessageBuilder.SetMember(UserInfo, "favorAmount", UserInt("favorAmount") + quest.rewardFavorPoints);
            MessageBuilder.SetMember(UserInfo, "cash", UserInt("cash") + quest.rewardCash);
            MessageBuilder.SetMember(UserInfo, "experience", UserInt("experience") + quest.rewardExperience);
            MessageBuilder.SetMember(UserInfo, "energy", UserInt("energy") + quest.rewardEnergy);
            if (quest.rewardItemId > 0)
            {
                OwnBaby(quest.rewardItemId);
            }
        }

        /// <summary>
        /// The babies a won level brought are the player's.
        /// </summary>
        private void OwnAcquiredBabies(object finishLevel)
        {
            foreach (int babyId in (MessageBuilder.GetMember(finishLevel, "acquiredBabies") as IEnumerable ?? new int[0]))
            {
                OwnBaby(babyId);
            }
        }

        /// <summary>
        /// The baby is the player's (in OwnedBabies).
        /// </summary>
        private void OwnBaby(int babyId)
        {
            var owned = Dictionary(Model0("OwnedBabies"), null);
            if (owned != null && !owned.Contains(babyId))
            {
                owned[babyId] = new Belsavel.Game.UserBabyMessage(babyId) { acquired = true, unlocked = true };
            }
        }
    }
}
