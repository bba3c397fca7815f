/*
 * A tutorial step that presents the replay event name change view immediately and completes when
 * ReplayEventNameChangeComplete fires.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Game.ReplayEvent.UI;
using Belsavel.UI;

namespace Belsavel.Game
{
	public class TutorialActionShowReplayEventNameChangeView : TutorialAction
	{
		public override void SetupWithMessage(ProtobufMessage message_)
		{
		}
		
		public override void OnStepEnter(AppPuzzleBoard board)
		{
			ReplayEventNameChangeViewController.Present(new ReplayEventNameChangeViewController(null), ViewPresentation.Immediate);
			// Subscribed after the view is presented. CleanUp on step exit removes the handler, so
			// a later completion does not act on this step.
			ReplayEventNameChangeComplete += ActionCompleted;
		}
		
		public override void OnStepExit(AppPuzzleBoard board)
		{
			CleanUp();
		}
		
		public override TutorialActionType ActionType()
		{
			return TutorialActionType.TutorialActionTypeShowReplayEventNameChangeView;
		}
		
		public override void CleanUp()
		{
			ReplayEventNameChangeComplete -= ActionCompleted;
		}
	}
}
