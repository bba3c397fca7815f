/*
 * Tracks the user's total experience rather than adding to it. Each HaveExpEvent sets progress to
 * the event's Exp and returns true only once Exp reaches the task's value. UpdateProgress copies
 * UserInfo's Experience and reports whether it changed.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.ChangeEvents;
using Belsavel.Events;

namespace Belsavel.Quests
{
	class HaveExpQuestTask : QuestTaskBase<HaveExpEvent>
	{
		public HaveExpQuestTask(QuestTaskMessage message, IQuest quest) : base(message, quest, QuestTaskType.QuestTaskHaveExp, SendQTChangeEventMode.SendOnCompletion)
		{
		}
		
		protected override bool HandleReceivedEvent(HaveExpEvent haveExpEvent)
		{
			SetProgress(haveExpEvent.Exp);
			
			if (_taskMessage.value > haveExpEvent.Exp)
			{
				return false;
			}
			
			return true;
		}

		public override bool UpdateProgress()
		{
			if (GetProgress() != UserInfo.Instance.Experience)
			{
				SetProgress(UserInfo.Instance.Experience);
				return true;
			}
			return false;
		}
	}
}
