/*
 * A tutorial step action that completes as soon as its step is entered, then asks for the open
 * dialog to close. It reads nothing from its message and subscribes to no event, so its exit and
 * clean-up do nothing.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    public class TutorialActionAutoCloseDialog : TutorialAction
    {
        public TutorialActionAutoCloseDialog()
        {
        }

        #region implemented abstract members of TutorialAction

        public override void SetupWithMessage(Belsavel.Core.Protobuf.ProtobufMessage message_)
        {
        }

        public override void OnStepEnter(AppPuzzleBoard board)
        {
            // ActionCompleted runs first, so completion is reported before the dialog close is
            // requested.
            ActionCompleted ();
            TutorialAction.StartCloseDialog();
        }

        public override void OnStepExit(AppPuzzleBoard board)
        {
            CleanUp();
        }

        public override TutorialActionType ActionType()
        {
            return TutorialActionType.TutorialActionTypeAutoCloseDialog;
        }

        public override void CleanUp()
        {
        }
        #endregion
    }
}
