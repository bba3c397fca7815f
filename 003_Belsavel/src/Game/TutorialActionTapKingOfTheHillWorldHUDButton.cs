/*
 * Tutorial step that completes when the King of the Hill world HUD button is pressed. Entering the
 * step subscribes ActionCompleted to that press, and exit or CleanUp unsubscribes it, so presses
 * outside the step do nothing.
 */
namespace Belsavel.Game
{
    public class TutorialActionTapKingOfTheHillWorldHUDButton : TutorialAction
    {
        public TutorialActionTapKingOfTheHillWorldHUDButton() : base ()
        {
        }

        public override void SetupWithMessage(Core.Protobuf.ProtobufMessage message_)
        {
        }

        public override void OnStepEnter(AppPuzzleBoard board)
        {
            KingOfTheHillWorldHUDButtonPressed += ActionCompleted;
        }

        public override void OnStepExit(AppPuzzleBoard board)
        {
            CleanUp();
        }

        public override TutorialActionType ActionType()
        {
            return TutorialActionType.TutorialActionTypeTapKingOfTheHillWorldHUDButton;
        }

        public override void CleanUp()
        {
            KingOfTheHillWorldHUDButtonPressed -= ActionCompleted;
        }
    }
}
