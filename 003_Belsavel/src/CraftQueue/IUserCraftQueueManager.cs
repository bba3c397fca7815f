/*
 * Declares the queue operations (enqueue, complete up to a slot, fertilize with a new start time,
 * remove, unlock next slot) on a user craft queue passed in; EnqueueCraft also takes an
 * IUserCraftQueueStateFactory to make the new entry's state from the craft id.
 */
namespace Belsavel.CraftQueue
{
    /// <summary>
    /// Abstraction for managing a user craft queue
    /// </summary>
    public interface IUserCraftQueueManager
    {
        void EnqueueCraft(
            IUserCraftQueue userCraftQueue,
            IUserCraftQueueStateFactory stateFactory,
            int craftId);

        void CompleteCraftsUpToSlot(IUserCraftQueue userCraftQueue, int slotIndex);

        void FertilizeSlot(IUserCraftQueue userCraftQueue, int slotIndex, long newStartTime);

        void RemoveCraftAtSlot(
            IUserCraftQueue userCraftQueue,
            int slotIndex);

        void UnlockNextSlot(
            IUserCraftQueue userCraftQueue);
    }
}
