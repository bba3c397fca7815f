/*
 * Tutorial step that opens the King of the Hill leaderboard dialog and then the name-change view,
 * both immediately, and completes when the name change finishes. The name-change controller is
 * built with a null argument. On step exit, CleanUp unsubscribes ActionCompleted from the
 * completion event, so a later name change does not complete the step.
 */
using Belsavel.Game.LimitedTimeEvents.KingOfTheHill;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
    public class TutorialActionTypeShowKingOfTheHillEventNameChangeAndLeaderboardDialogView : TutorialAction
    {
        public TutorialActionTypeShowKingOfTheHillEventNameChangeAndLeaderboardDialogView() : base ()
        {
        }

        public override void SetupWithMessage(Core.Protobuf.ProtobufMessage message_)
        {
        }

        public override void OnStepEnter(AppPuzzleBoard board)
        {
            KingOfTheHillLeaderboardDialogViewController.Present(new KingOfTheHillLeaderboardDialogViewController(), 
                ViewPresentation.Immediate);
            
            KingOfTheHillNameChangeViewController.Present(new KingOfTheHillNameChangeViewController(null),
                ViewPresentation.Immediate);
            KingOfTheHillEventNameChangeComplete += ActionCompleted;
        }

        public override void OnStepExit(AppPuzzleBoard board)
        {
            CleanUp();
        }

        public override TutorialActionType ActionType()
        {
            return TutorialActionType.TutorialActionTypeShowKingOfTheHillEventNameChangeAndLeaderboardDialogView;
        }

        public override void CleanUp()
        {
            KingOfTheHillEventNameChangeComplete -= ActionCompleted;
        }
    }
}
