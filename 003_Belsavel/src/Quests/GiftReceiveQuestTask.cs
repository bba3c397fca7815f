/*
 * Advances quest progress by each GiftReceiveEvent's Quantity and reports every event as handled.
 * The task is built with SendQTChangeEventMode.NeverSend.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.ChangeEvents;
using Belsavel.Events;

namespace Belsavel.Quests
{
	class GiftReceiveQuestTask : QuestTaskBase<GiftReceiveEvent>
	{
		public GiftReceiveQuestTask(QuestTaskMessage message, IQuest quest) : base(message, quest, QuestTaskType.QuestTaskGiftReceive, SendQTChangeEventMode.NeverSend)
		{
		}
		
		protected override bool HandleReceivedEvent(GiftReceiveEvent giftReceiveEvent)
		{
			AddToProgress(giftReceiveEvent.Quantity);
			
			return true;
		}
	}
}
