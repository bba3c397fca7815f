/*
 * Tutorial step that completes when the replay event leaderboard button is pressed. OnStepEnter
 * subscribes ActionCompleted to that press, and OnStepExit unsubscribes it through CleanUp, so the
 * handler lives only for the step.
 */
namespace Belsavel.Game
{
    public class TutorialActionTapReplayEventLeaderboardButton : TutorialAction
    {
        public TutorialActionTapReplayEventLeaderboardButton() : base ()
        {
        }

        public override void SetupWithMessage(Core.Protobuf.ProtobufMessage message_)
        {
        }

        public override void OnStepEnter(AppPuzzleBoard board)
        {
            ReplayEventLeaderboardButtonPressed += ActionCompleted;
        }

        public override void OnStepExit(AppPuzzleBoard board)
        {
            CleanUp();
        }

        public override TutorialActionType ActionType()
        {
            return TutorialActionType.TutorialActionTypeTapReplayEventLeaderboardButton;
        }

        public override void CleanUp()
        {
            ReplayEventLeaderboardButtonPressed -= ActionCompleted;
        }
    }
}
