/*
 * Builds the IChangeEvent records for the four craft-queue actions: enqueue, fertilize, store and
 * unlock slot. Each takes the user queue and a slot index; the fertilize and unlock events also
 * carry favor and currency costs, and the store event the item id and quantity.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Currency;

namespace Belsavel.CraftQueue
{
    /// <summary>
    /// Base factory object for creating ChangeEvents for CraftQueue object
    /// </summary>
    public interface ICraftQueueChangeEventFactory
    {
        IChangeEvent MakeEnqueueCraftChangeEvent(IUserCraftQueue userCraftQueue, int craftId, int slotIndex);
        IChangeEvent MakeFertilizeCraftChangeEvent(IUserCraftQueue userCraftQueue, int craftId, int slotIndex, int fertilizeFavorCost, ICurrencyCost fertilizeCurrencyCost);
        IChangeEvent MakeStoreCraftChangeEvent(IUserCraftQueue userCraftQueue, int craftId, int itemId, int quantity, int slotIndex);
        IChangeEvent MakeUnlockSlotChangeEvent(IUserCraftQueue userCraftQueue, int nextSlotIndex, int favorCost, ICurrencyCost currencyCost);
    }
}
