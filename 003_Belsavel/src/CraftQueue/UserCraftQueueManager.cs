using Belsavel.Core;

namespace Belsavel.CraftQueue
{
    /// <summary>
    /// Keeps a user craft queue's slots: crafts are added at the end and made one after another
    /// from the queue's start time.
    /// </summary>
    public class UserCraftQueueManager : IUserCraftQueueManager
    {
        public void EnqueueCraft(IUserCraftQueue userCraftQueue, IUserCraftQueueStateFactory stateFactory, int craftId)
        {
            long now = TimeUtils.Now;
            if (userCraftQueue.QueuedCraftCount == 0 || CraftDurations.FinishTime(userCraftQueue, userCraftQueue.QueuedCraftCount - 1) < now)
            {
                // An idle queue starts the new craft now: shift the start so finished crafts stay finished.
                long busy = CraftDurations.FinishTime(userCraftQueue, userCraftQueue.QueuedCraftCount - 1) - userCraftQueue.StartTime;
                userCraftQueue.StartTime = now - busy;
            }
            userCraftQueue.AddQueuedCraft(stateFactory.MakeState(craftId));
        }

        public void CompleteCraftsUpToSlot(IUserCraftQueue userCraftQueue, int slotIndex)
        {
            for (int i = 0; i <= slotIndex && i < userCraftQueue.QueuedCraftCount; i++)
            {
                userCraftQueue.QueuedCraftAtIndex(i).SetCompleted();
            }
        }

        public void FertilizeSlot(IUserCraftQueue userCraftQueue, int slotIndex, long newStartTime)
        {
            IUserCraftQueueState state = userCraftQueue.QueuedCraftAtIndex(slotIndex);
            if (state == null)
            {
                return;
            }
            state.SetFertilized();
            userCraftQueue.StartTime = newStartTime;
            CompleteCraftsUpToSlot(userCraftQueue, slotIndex);
        }

        public void RemoveCraftAtSlot(IUserCraftQueue userCraftQueue, int slotIndex)
        {
            IUserCraftQueueState state = userCraftQueue.QueuedCraftAtIndex(slotIndex);
            if (state == null)
            {
                return;
            }
            // The crafts behind the removed one move up: they start that much earlier.
            long finish = CraftDurations.FinishTime(userCraftQueue, slotIndex);
            userCraftQueue.RemoveQueuedCraftAtIndex(slotIndex);
            if (slotIndex == 0)
            {
                userCraftQueue.StartTime = finish;
            }
            else
            {
                userCraftQueue.StartTime += CraftDurations.Of(state.CraftId);
            }
        }

        public void UnlockNextSlot(IUserCraftQueue userCraftQueue)
        {
            userCraftQueue.UnlockedSlotCount += 1;
        }
    }
}
