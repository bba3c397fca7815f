/*
 * Tutorial step that completes when the replay tokens button is pressed. Entering subscribes
 * ActionCompleted to the press, and exit or CleanUp unsubscribes it, so the handler is active only
 * during the step.
 */
namespace Belsavel.Game
{
    public class TutorialActionTapReplayTokensButton : TutorialAction
    {
        public TutorialActionTapReplayTokensButton() : base ()
        {
        }

        public override void SetupWithMessage(Core.Protobuf.ProtobufMessage message_)
        {
        }

        public override void OnStepEnter(AppPuzzleBoard board)
        {
            ReplayTokensButtonPressed += ActionCompleted;
        }

        public override void OnStepExit(AppPuzzleBoard board)
        {
            CleanUp();
        }

        public override TutorialActionType ActionType()
        {
            return TutorialActionType.TutorialActionTypeTapReplayTokensButton;
        }

        public override void CleanUp()
        {
            ReplayTokensButtonPressed -= ActionCompleted;
        }
    }
}
