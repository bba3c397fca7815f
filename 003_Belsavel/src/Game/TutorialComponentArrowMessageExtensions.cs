/*
 * Casts the arrow message's stored pointer action to TutorialPointerAction, with no check that the
 * value is defined.
 */
namespace Belsavel.Game {
    using Belsavel.Core.Protobuf;
    using Belsavel.Core.Utils;

    public static class TutorialComponentArrowMessageExtensions {
        public static TutorialPointerAction GetPointerAction(this TutorialComponentArrowMessage message) {
            return (TutorialPointerAction) message.pointerAction;
        }
    }
}
