/*
 * Adds each SpendCoinsOnItemQuestEvent's CoinAmount to progress.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.ChangeEvents;
using Belsavel.Events;

namespace Belsavel.Quests
{
	class SpendCoinsOnItemQuestTask : QuestTaskBase<SpendCoinsOnItemQuestEvent>
	{
		public SpendCoinsOnItemQuestTask(QuestTaskMessage message, IQuest quest) : base(message, quest, QuestTaskType.QuestTaskSpendCoinsOnItem, SendQTChangeEventMode.NeverSend)
		{
		}

		protected override bool HandleReceivedEvent(SpendCoinsOnItemQuestEvent coinsEvent)
		{
			// Zero or negative amounts are rejected before touching progress, so progress can only
			// grow.
			if (coinsEvent.CoinAmount <= 0)
			{
				return false;
			}
			
			AddToProgress(coinsEvent.CoinAmount);
			
			return true;
		}
	}
}
