/*
 * Builds the change event message for each cell craft queue action, tying it to the cell through
 * the user queue's CellId. Each method reaches that CellId by casting the generic user queue to
 * UserCellCraftQueue with as.
 */
using Belsavel.Currency;
using Belsavel.CraftQueue;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.CellBoard
{
    public class DefaultCellCraftQueueChangeEventFactory : ICraftQueueChangeEventFactory 
    {
        public IChangeEvent MakeEnqueueCraftChangeEvent(IUserCraftQueue userCraftQueue, int craftId, int slotIndex)
        {
            var cellCraftQueue = userCraftQueue as UserCellCraftQueue;
            // The enqueue message is built by its constructor; fertilize and unlock use the
            // Initialize extension methods in this namespace.
            return new EnqueueCellCraftQueueSlotChangeEventMessage(
                cellId: cellCraftQueue.CellId,
                craftId: craftId,
                slotIndex: slotIndex);
        }

        public IChangeEvent MakeFertilizeCraftChangeEvent(IUserCraftQueue userCraftQueue, int craftId, int slotIndex, int fertilizeFavorCost, ICurrencyCost fertilizeCurrencyCost)
        {
            var cellCraftQueue = userCraftQueue as UserCellCraftQueue;
            var message = new FertilizeCellCraftQueueSlotChangeEventMessage();
            // Only the currency cost goes into the message; fertilizeFavorCost is not recorded.
            message.Initialize(cellId: cellCraftQueue.CellId, 
                craftId: craftId, 
                slotIndex: slotIndex, 
                fertilizeCost: fertilizeCurrencyCost);
            return message;
        }

        public IChangeEvent MakeStoreCraftChangeEvent(IUserCraftQueue userCraftQueue, int craftId, int itemId, int quantity, int slotIndex)
        {
            var cellCraftQueue = userCraftQueue as UserCellCraftQueue;
            // Store events also carry the stored item id and quantity, along with the slot.
            return new StoreCellCraftQueueItemChangeEventMessage(
                cellId: cellCraftQueue.CellId,
                craftId: craftId,
                itemId: itemId,
                quantity: quantity,
                slotIndex: slotIndex);
        }

        public IChangeEvent MakeUnlockSlotChangeEvent(IUserCraftQueue userCraftQueue, int nextSlotIndex, int favorCost, ICurrencyCost currencyCost)
        {
            var cellCraftQueue = userCraftQueue as UserCellCraftQueue;
            var message = new UnlockCellCraftQueueSlotChangeEventMessage();
            // As with fertilize, only the currency cost is recorded; favorCost is not written.
            message.Initialize(cellId: cellCraftQueue.CellId, 
                slotIndex: nextSlotIndex, 
                unlockCost: currencyCost);
            return message;
        }
    }
}
