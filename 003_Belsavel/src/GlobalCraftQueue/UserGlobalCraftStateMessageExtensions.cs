/*
 * Extension methods that give UserGlobalCraftStateMessage a typed progress state, stored as the
 * int field _state and cast back when read.
 */
using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
    public static class UserGlobalCraftStateMessageExtensions
    {
        public static void Initialize(this UserGlobalCraftStateMessage message, int craftId, UserCraftStateProgress state=UserCraftStateProgress.None)
        {
            message.craftId = craftId;
            // The state defaults to None when the caller omits it.
            message.SetState(state);
        }

        public static UserCraftStateProgress GetState(this UserGlobalCraftStateMessage message)
        {
            // Any stored int is cast as it is, even one with no named enum value.
            return (UserCraftStateProgress)message._state;
        }

        public static void SetState(this UserGlobalCraftStateMessage message, UserCraftStateProgress state)
        {
            message._state = (int)state;
        }
    }
}
