using System.Collections.Generic;
using Belsavel.Currency;

namespace Belsavel.CraftQueue
{
    /// <summary>
    /// Abstraction for managing queued crafts within a craft queue. Not server synced until the user has performed an
    /// operation and the state is different than what was captured in user data.
    /// </summary>
    public interface ICraftQueueManager
    {
        /// <summary>
        /// True if a craft with this id is already in the user's queue.
        /// </summary>
        bool IsCraftQueued(IUserCraftQueue userCraftQueue, int craftId);

        /// <summary>
        /// Takes now as an argument so every slot is measured against the same time.
        /// </summary>
        long TimeRemainingUntilSlotFinishes(IUserCraftQueue userCraftQueue, int slotIndex, long now);

        /// <summary>
        /// Maps slot index to time remaining, all measured against one given time.
        /// </summary>
        Dictionary<int, long> GetTimeRemainingForSlots(IUserCraftQueue userCraftQueue, long now);

        /// <summary>
        /// Returns false when the craft cannot be added; the change event factory records a
        /// successful enqueue.
        /// </summary>
        bool EnqueueCraft(ICraftQueue craftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int craftId);

        /// <summary>
        /// The cost depends on now, since the remaining time changes as it goes on.
        /// </summary>
        int GetFertilizeFavorCost(IUserCraftQueue userCraftQueue, int slotIndex, long now);

        ICurrencyCost GetFertilizeCurrencyCost(IUserCraftQueue userCraftQueue, int slotIndex, long now);

        /// <summary>
        /// Takes the fertilize costs as arguments, which should be read for the same slot and time.
        /// </summary>
        bool FertilizeCraft(ICraftQueue craftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int slotIndex, int fertilizeFavorCost, ICurrencyCost fertilizeCurrencyCost);

        bool StoreCraft(ICraftQueue craftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int slotIndex);

        /// <summary>
        /// Costs are read for the slot after the currently unlocked ones.
        /// </summary>
        int UnlockNextSlotFavorCost(ICraftQueue craftQueue, IUserCraftQueue userCraftQueue);

        ICurrencyCost UnlockNextSlotCurrencyCost(ICraftQueue craftQueue, IUserCraftQueue userCraftQueue);

        /// <summary>
        /// Costs come in as arguments and go into the unlock change event.
        /// </summary>
        bool UnlockNextSlot(ICraftQueue craftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int unlockFavorCost, ICurrencyCost unlockCurrencyCost);
    }
}
