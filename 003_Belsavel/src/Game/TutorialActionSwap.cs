/*
 * A tutorial step action that limits the board to one scripted swap between two slots named in a
 * TutorialActionSwapMessage. Entering the step subscribes ActionCompleted to the static SwapMade
 * event and turns off the tutorial overlay on both slots. ValidTouch and ValidMove accept only
 * those two slots, and exit removes the handler.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    public class TutorialActionSwap : TutorialAction
    {
        public TutorialActionSwapMessage message;

        public TutorialActionSwap()
        {
        }

        #region implemented abstract members of TutorialAction

        public override void SetupWithMessage(Belsavel.Core.Protobuf.ProtobufMessage message_)
        {
            // The cast throws if it is given another message type. SetupWithMessage must run
            // before OnStepEnter and the validity checks, because they all read these coordinates.
            message = (TutorialActionSwapMessage)message_;
        }

        public override void OnStepEnter(AppPuzzleBoard board)
        {
            TutorialAction.SwapMade += ActionCompleted;

            // Get the specified tile slots
            var tileSlot1 = board.SlotAtPosition<TileSlot>(message.slot1X, message.slot1Y);
            var tileSlot2 = board.SlotAtPosition<TileSlot>(message.slot2X, message.slot2Y);
            tileSlot1.SetTutorialOverlayEnabled(false);
            tileSlot2.SetTutorialOverlayEnabled(false);
        }

        public override void OnStepExit(AppPuzzleBoard board)
        {
            // Swap has happened - step is complete
            CleanUp();
        }
        public override TutorialActionType ActionType()
        {
            return TutorialActionType.TutorialActionTypeSwapTiles;
        }

        public override bool ValidTouch(TileSlot slot)
        {
            if (message.slot1X == slot.X && message.slot1Y == slot.Y)
                return true;

            if (message.slot2X == slot.X && message.slot2Y == slot.Y)
                return true;

            return false;
        }

        public override bool ValidMove(TileSlot[] tileSlotsSwapped)
        {
            // Should only be 2 tiles involved in a swap
            if (tileSlotsSwapped.Length != 2)
                return false;

            var tile1 = tileSlotsSwapped [0];
            var tile2 = tileSlotsSwapped[1];

            if (message.slot1X == tile1.X && message.slot1Y == tile1.Y
                && message.slot2X == tile2.X && message.slot2Y == tile2.Y)
                return true;

            // The order of the two slots does not matter. With slot1 at (2,3) and slot2 at (2,4),
            // the swap [(2,4),(2,3)] fails the first test and passes this one.
            if (message.slot1X == tile2.X && message.slot1Y == tile2.Y
                && message.slot2X == tile1.X && message.slot2Y == tile1.Y)
                return true;

            return false;
        }

        public override void CleanUp()
        {
            TutorialAction.SwapMade -= ActionCompleted;
        }
        #endregion
    }
}
