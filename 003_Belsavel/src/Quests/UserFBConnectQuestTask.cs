/*
 * Completes once the user is connected to Facebook. It listens to FacebookManager.OnLoginSuccess
 * and sends each login through OnEventReceived with a null event. UpdateProgress sets progress to
 * 1 whenever IsConnected is true.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Events;
using Belsavel.Social;

namespace Belsavel.Quests
{

	class UserFBConnectQuestTask : QuestTaskBase<IEvent>
	{
		public UserFBConnectQuestTask(QuestTaskMessage message, IQuest quest) : base(message, quest)
		{
			// Type and mode are set after the two-argument base constructor runs rather than
			// passed to it.
			_taskType = QuestTaskType.QuestTaskUserFBConnect;
			_sendCEMode = SendQTChangeEventMode.SendOnCompletion;
		}

		public override void AttachToEvents()
		{
			FacebookManager.OnLoginSuccess += HandleFBLoginSuccess;
		}
		
		public override void DetachFromEvents()
		{
			// Must mirror AttachToEvents: the static event holds a reference to this task until it
			// is removed.
			FacebookManager.OnLoginSuccess -= HandleFBLoginSuccess;
		}

		protected override bool HandleReceivedEvent(IEvent eventReceived)
		{
			return UpdateProgress();
		}
		
		public void HandleFBLoginSuccess()
		{
			// The event argument is unused, since HandleReceivedEvent only re-reads the connection
			// state.
			OnEventReceived(null);
		}

		public override bool UpdateProgress()
		{
			if (FacebookManager.Instance.IsConnected())
			{
				SetProgress(1);
				return true;
			}

			return false;
		}
	}
}
