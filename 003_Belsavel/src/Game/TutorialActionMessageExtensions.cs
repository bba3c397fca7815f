/*
 * Reads a tutorial action message's action type and picks out the payload message that goes with
 * it.
 */
namespace Belsavel.Game {
    using Belsavel.Core.Protobuf;
    using Belsavel.Core.Utils;

    public static class TutorialActionMessageExtensions {

        public static TutorialActionType GetActionType(this TutorialActionMessage message) {
            return (TutorialActionType) message.actionType;
        }

        public static ProtobufMessage Action(this TutorialActionMessage message) {
            // Swap actions give the swap payload, and slot power-up actions give the
            // useBoostOnSlot payload. Every other action type gives null.
            switch(message.GetActionType ()) {
             case TutorialActionType.TutorialActionTypeSwapTiles:
                return message.swap;
             case TutorialActionType.TutorialActionTypeUseSlotPowerUp:
                return message.useBoostOnSlot;
            default:
                return null;
            }
        }
    }
}
