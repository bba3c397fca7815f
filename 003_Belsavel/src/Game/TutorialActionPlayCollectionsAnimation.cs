/*
 * A tutorial step action that starts the collections animation and completes when the animation
 * reports it has finished. Exit runs CleanUp, which drops the handler from the static
 * CollectionAnimationFinished event.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    public class TutorialActionPlayCollectionsAnimation : TutorialAction
    {
        public TutorialActionPlayCollectionsAnimation()
        {
        }

        #region implemented abstract members of TutorialAction

        public override void SetupWithMessage(Belsavel.Core.Protobuf.ProtobufMessage message_)
        {
        }

        public override void OnStepEnter(AppPuzzleBoard board)
        {
            // The handler is attached before the animation starts, so a finish event raised during
            // StartCollectionAnimation itself is still caught.
            TutorialAction.CollectionAnimationFinished += ActionCompleted;
            TutorialAction.StartCollectionAnimation();
        }

        public override void OnStepExit(AppPuzzleBoard board)
        {
            CleanUp();
        }

        public override TutorialActionType ActionType()
        {
            return TutorialActionType.TutorialActionTypePlayCollectionsAnimation;
        }

        public override void CleanUp()
        {
            TutorialAction.CollectionAnimationFinished -= ActionCompleted;
        }

        #endregion
    }
}
