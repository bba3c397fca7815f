/*
 * Declares the cell-board front end to craft queues, where every call names the queue by item id
 * plus the user's cell queue. Its members mirror ICraftQueueManager's, but take an itemId where
 * that interface takes an ICraftQueue and ICraftQueueChangeEventFactory; CellCraftQueueForItemId
 * maps the id to the ICellCraftQueue. The cost and time getters take a caller-supplied now, while
 * FertilizeCellCraft, StoreCellCraft and UnlockNextSlot take no costs and report success as a
 * bool.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.DependencyInjection;
using Belsavel.CraftQueue;
using Belsavel.Currency;

namespace Belsavel.CellBoard
{
    public interface ICellCraftQueueManager
    {
        ICellCraftQueue CellCraftQueueForItemId(int itemId);
        /// <summary>
        /// now and the returned remaining time are both longs in whatever unit the implementation
        /// uses.
        /// </summary>
        long TimeRemainingUntilSlotFinishes(IUserCellCraftQueue userCraftQueue, int slotIndex, long now);
        Dictionary<int, long> GetTimeRemainingForSlots(IUserCellCraftQueue userCraftQueue, long now);
        bool EnqueueCellCraft(int itemId, IUserCellCraftQueue userCraftQueue, int craftId);
        int GetFertilizeFavorCost(IUserCellCraftQueue userCraftQueue, int slotIndex, long now);
        ICurrencyCost GetFertilizeCurrencyCost(IUserCellCraftQueue userCraftQueue, int slotIndex, long now);
        bool FertilizeCellCraft(int itemId, IUserCellCraftQueue userCraftQueue, int slotIndex);
        bool StoreCellCraft(int itemId, IUserCellCraftQueue userCraftQueue, int slotIndex);
        int UnlockNextSlotFavorCost(int itemId, IUserCellCraftQueue userCraftQueue);
        ICurrencyCost UnlockNextSlotCurrencyCost(int itemId, IUserCellCraftQueue userCraftQueue);
        bool UnlockNextSlot(int itemId, IUserCellCraftQueue userCraftQueue);
    }
}
