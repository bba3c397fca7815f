/*
 * A tutorial step action that completes when a dialog is closed. Entering the step subscribes
 * ActionCompleted to the static DialogClosed event, and exit runs CleanUp, which removes that
 * handler again.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    public class TutorialActionDialog : TutorialAction
    {
        public TutorialActionDialog()
        {
        }

        #region implemented abstract members of TutorialAction

        public override void SetupWithMessage(Belsavel.Core.Protobuf.ProtobufMessage message_)
        {
        }

        public override void OnStepEnter(AppPuzzleBoard board)
        {
            // Each enter must be paired with an exit, because a second subscription would call
            // ActionCompleted twice for one close.
            TutorialAction.DialogClosed += ActionCompleted;
        }

        public override void OnStepExit(AppPuzzleBoard board)
        {
            CleanUp();
        }

        public override TutorialActionType ActionType()
        {
            return TutorialActionType.TutorialActionTypeShowTooltip;
        }

        public override void CleanUp()
        {
            TutorialAction.DialogClosed -= ActionCompleted;
        }

        #endregion
    }
}
