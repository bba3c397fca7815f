/*
 * Mutable state of one user's craft queue: unlocked slot count, start time and queued crafts by
 * slot index, with raw add and remove by index plus the queue operations IUserCraftQueueManager
 * also declares.
 */
namespace Belsavel.CraftQueue
{
    /// <summary>
    /// Dynamic data for an actual user craft queue.
    /// </summary>
    public interface IUserCraftQueue
    {
        int UnlockedSlotCount { get; set; }

        long StartTime { get; set; }

        int QueuedCraftCount { get; }

        IUserCraftQueueState QueuedCraftAtIndex(int slotIndex);

        void AddQueuedCraft(IUserCraftQueueState queuedCraft);

        void RemoveQueuedCraftAtIndex(int slotIndex);

        void EnqueueCraft(int craftId);

        void CompleteCraftsUpToSlot(int slotIndex);

        void FertilizeSlot(int slotIndex, long newStartTime);

        void RemoveCraftAtSlot(int slotIndex);

        void UnlockNextSlot();
    }
}
