/*
 * Tutorial step that completes when a level node is tapped, but only while a replay event is
 * running and the highlighted node is one of its replay levels. Otherwise it ends the whole
 * tutorial at once. Exit and CleanUp unsubscribe from the tap.
 */
using Belsavel.ReplayEvent;

namespace Belsavel.Game
{
    public class TutorialActionTapLevelNode : TutorialAction
    {
        public TutorialActionTapLevelNode() : base ()
        {
        }

        public override void SetupWithMessage(Core.Protobuf.ProtobufMessage message_)
        {
        }

        public override void OnStepEnter(AppPuzzleBoard board)
        {
            // check whether it should be there
            var currentReplayEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();
            if (currentReplayEvent == null)
            {
                Singleton<Tutorial>.Instance.CleanUpAndFinish();
                return;
            }

            if (!ReplayEventManager.Instance.IsReplayLevel(currentReplayEvent, 
                Singleton<Tutorial>.Instance.LevelNodeToHighlight()))
            {
                Singleton<Tutorial>.Instance.CleanUpAndFinish();
                return;
            }

            // The subscription happens only after both checks pass, so the early exits leave
            // nothing subscribed.
            LevelNodePressed += ActionCompleted;
        }

        public override void OnStepExit(AppPuzzleBoard board)
        {
            CleanUp();
        }

        public override TutorialActionType ActionType()
        {
            return TutorialActionType.TutorialActionTypeTapLevelNode;
        }

        public override void CleanUp()
        {
            LevelNodePressed -= ActionCompleted;
        }
    }
}
