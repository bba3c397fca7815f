/*
 * Creates a fresh queue state for a craft by making a new state message with that craft id and
 * progress None, then wrapping it in a UserGlobalCraftQueueState.
 */
using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
    public class DefaultUserGlobalCraftQueueStateFactory : IUserCraftQueueStateFactory
    {
        public DefaultUserGlobalCraftQueueStateFactory()
        {
        }

        public IUserCraftQueueState MakeState(int craftId)
        {
            UserGlobalCraftStateMessage userCraftStateMessage = new UserGlobalCraftStateMessage();
            userCraftStateMessage.Initialize(craftId, UserCraftStateProgress.None);
            return new UserGlobalCraftQueueState(userCraftStateMessage);
        }
    }
}
