/*
 * Tutorial step that is completed by using a boost on one board slot named in its message.
 * Entering the step subscribes to the shared boost-used event, exiting unsubscribes, and each
 * boost use is handed to the tutorial to decide the transition.
 */
namespace Belsavel.Game
{
    public class TutorialActionUseBoostOnSlot : TutorialAction
    {
        public TutorialActionUseBoostOnSlotMessage message;

        public TutorialActionUseBoostOnSlot()
        {
        }

        /// <summary>
        /// The cast throws if another message type is passed, and it must run before
        /// ValidBoostSlotSelected reads message.
        /// </summary>
        public override void SetupWithMessage(Belsavel.Core.Protobuf.ProtobufMessage message_)
        {
            message = (TutorialActionUseBoostOnSlotMessage)message_;
        }

        public override void OnStepEnter(AppPuzzleBoard board)
        {
            TutorialAction.BoostUsedOnSlot += new System.Action<IBoost>(ActionCompletedForBoost);
        }

        public override void OnStepExit(AppPuzzleBoard board)
        {
            CleanUp();
        }

        public override TutorialActionType ActionType()
        {
            return TutorialActionType.TutorialActionTypeUseSlotPowerUp;
        }

        public override bool ValidBoostSlotSelected(TileSlot slot)
        {
            if (slot.X == message.slotX && slot.Y == message.slotY)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removing a new delegate still detaches the one added on enter, since delegates compare
        /// by target and method.
        /// </summary>
        public override void CleanUp()
        {
            TutorialAction.BoostUsedOnSlot -= new System.Action<IBoost>(ActionCompletedForBoost);
        }

        private  void ActionCompletedForBoost(IBoost boost)
        {
            Tutorial.TransitionOnBoostUsed(boost);
        }
    }
}
