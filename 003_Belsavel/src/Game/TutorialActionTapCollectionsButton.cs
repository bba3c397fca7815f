/*
 * A tutorial step action that completes when the collections button is pressed. On enter it
 * subscribes ActionCompleted to the static CollectionButtonPressed event, and on exit CleanUp
 * removes it, so a press after the step ends no longer reaches this action.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    public class TutorialActionTapCollectionsButton : TutorialAction
    {
        public TutorialActionTapCollectionsButton()
        {
        }

        #region implemented abstract members of TutorialAction

        public override void SetupWithMessage(Belsavel.Core.Protobuf.ProtobufMessage message_)
        {
        }

        public override void OnStepEnter(AppPuzzleBoard board)
        {
            TutorialAction.CollectionButtonPressed += ActionCompleted;
        }

        public override void OnStepExit(AppPuzzleBoard board)
        {
            CleanUp();
        }

        public override TutorialActionType ActionType()
        {
            return TutorialActionType.TutorialActionTypeTapCollectionsButton;
        }

        public override void CleanUp()
        {
            TutorialAction.CollectionButtonPressed -= ActionCompleted;
        }

        #endregion
    }
}
