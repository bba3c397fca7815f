/*
 * Adapter that forwards each global craft queue action unchanged to the general user craft queue
 * manager from UserCraftQueueManagerFactory. It adds no logic of its own. It fetches that manager
 * on every call rather than storing it, so a replacement set on that factory takes effect on the
 * next action.
 */
using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
    public class UserGlobalCraftQueueManager : IUserCraftQueueManager
    {
        public UserGlobalCraftQueueManager()
        {
        }

        public void EnqueueCraft(IUserCraftQueue userCraftQueue, IUserCraftQueueStateFactory factory, int craftId)
        {
            // The given state factory is passed through, so the general manager gets the global
            // state type for new entries.
            UserCraftQueueManagerFactory.GetUserCraftQueueManager().EnqueueCraft(userCraftQueue, factory, craftId);
        }

        public void CompleteCraftsUpToSlot(IUserCraftQueue userCraftQueue, int slotIndex)
        {
            UserCraftQueueManagerFactory.GetUserCraftQueueManager().CompleteCraftsUpToSlot(userCraftQueue, slotIndex);
        }

        public void FertilizeSlot(IUserCraftQueue userCraftQueue, int slotIndex, long newStartTime)
        {
            UserCraftQueueManagerFactory.GetUserCraftQueueManager().FertilizeSlot(userCraftQueue, slotIndex, newStartTime);
        }

        public void RemoveCraftAtSlot(IUserCraftQueue userCraftQueue, int slotIndex)
        {
            UserCraftQueueManagerFactory.GetUserCraftQueueManager().RemoveCraftAtSlot(userCraftQueue, slotIndex);
        }

        public void UnlockNextSlot(IUserCraftQueue userCraftQueue)
        {
            UserCraftQueueManagerFactory.GetUserCraftQueueManager().UnlockNextSlot(userCraftQueue);
        }
    }
}
