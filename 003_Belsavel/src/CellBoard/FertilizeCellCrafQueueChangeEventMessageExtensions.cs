/*
 * Extension that fills a fertilize change event message with the cell reference, craft id, slot
 * index and currency cost.
 */
using Belsavel.CraftQueue;
using Belsavel.Currency;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.CellBoard
{
	public static class FertilizeCellCrafQueueChangeEventMessageExtensions {
		public static void Initialize(this FertilizeCellCraftQueueSlotChangeEventMessage message, 
			ulong cellId, 
			int craftId,
			int slotIndex, 
			ICurrencyCost fertilizeCost)
		{
			message.cellChangeEventMessage = new CellChangeEventMessage(cellId);
			message.craftId = craftId;
			message.slotIndex = slotIndex;
			// A fresh cost group is allocated on every call, replacing any earlier one before it
			// is filled from the cost.
			message.fertilizeCost = new GameCurrencyAmountGroupMessage();
			message.fertilizeCost.InitializeFromICurrencyCost(fertilizeCost);
		}
	}

}
