/*
 * Advances quest progress by each GiftSendEvent's Quantity and reports every event as handled. The
 * task is built with SendQTChangeEventMode.NeverSend.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.ChangeEvents;
using Belsavel.Events;
using Belsavel.Quests;

namespace Belsavel.Quests
{
	class GiftSendQuestTask : QuestTaskBase<GiftSendEvent>
	{
		public GiftSendQuestTask(QuestTaskMessage message, IQuest quest) : base(message, quest, QuestTaskType.QuestTaskGiftSend, SendQTChangeEventMode.NeverSend)
		{
		}
		
		protected override bool HandleReceivedEvent(GiftSendEvent giftSendEvent)
		{
			AddToProgress(giftSendEvent.Quantity);
			
			return true;
		}
	}
}
