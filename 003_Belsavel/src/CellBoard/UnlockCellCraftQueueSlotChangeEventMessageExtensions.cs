/*
 * Extension that fills an unlock-slot change event message with the cell reference, the slot being
 * unlocked and the unlock currency cost.
 */
using Belsavel.CraftQueue;
using Belsavel.Currency;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.CellBoard
{
    public static class UnlockCellCraftQueueSlotChangeEventMessageExtensions
    {
        public static void Initialize(this UnlockCellCraftQueueSlotChangeEventMessage message, 
                                      ulong cellId, 
                                      int slotIndex, 
                                      ICurrencyCost unlockCost)
        {
            message.cellChangeEventMessage = new CellChangeEventMessage(cellId);
            message.slotIndex = slotIndex;
            message.unlockCost = new GameCurrencyAmountGroupMessage();
            // The cost group is newly allocated, so any previous cost on the message is replaced,
            // not merged.
            message.unlockCost.InitializeFromICurrencyCost(unlockCost);
        }
    }
}
