/*
 * A cell-side user craft queue manager with no logic of its own: each call is forwarded unchanged
 * to the manager returned by UserCraftQueueManagerFactory. The lookup happens on every call and
 * nothing is cached here.
 */
using Belsavel.CraftQueue;

namespace Belsavel.CellBoard
{
    public class UserCellCraftQueueManager : IUserCellCraftQueueManager, IUserCraftQueueManager
    {
        public void EnqueueCraft(IUserCraftQueue userCraftQueue, IUserCraftQueueStateFactory factory, int craftId)
        {
            // The state factory decides what state object the new slot gets, and it is passed
            // through untouched.
            UserCraftQueueManagerFactory.GetUserCraftQueueManager()
                .EnqueueCraft(userCraftQueue, factory, craftId);
        }
        
        public void CompleteCraftsUpToSlot(IUserCraftQueue userCraftQueue, int slotIndex)
        {
            UserCraftQueueManagerFactory.GetUserCraftQueueManager()
                .CompleteCraftsUpToSlot(userCraftQueue, slotIndex);
        }
        
        public void FertilizeSlot(IUserCraftQueue userCraftQueue, int slotIndex, long newStartTime)
        {
            UserCraftQueueManagerFactory.GetUserCraftQueueManager()
                .FertilizeSlot(userCraftQueue, slotIndex, newStartTime);
        }
        
        public void RemoveCraftAtSlot(IUserCraftQueue userCraftQueue, int slotIndex)
        {
            UserCraftQueueManagerFactory.GetUserCraftQueueManager()
                .RemoveCraftAtSlot(userCraftQueue, slotIndex);
        }
        
        public void UnlockNextSlot(IUserCraftQueue userCraftQueue)
        {
            UserCraftQueueManagerFactory.GetUserCraftQueueManager()
                .UnlockNextSlot(userCraftQueue);
        }
    }
}
