/*
 * Wraps a craft-queue config message for a board cell and answers read-only questions about it:
 * slot counts, which crafts the cell can make, and what unlocking a slot costs. The constructor
 * turns the message's unlock costs into a schedule keyed by slot index, and that schedule is then
 * queried for each slot.
 */
using System.Collections.Generic;
using System;

using Belsavel.Core;

using Belsavel.CraftQueue;
using Belsavel.Currency;


namespace Belsavel.CellBoard
{

public class CellCraftQueue : ICellCraftQueue
{
    private CellCraftQueueMessage _message;
    private Schedule<int, ICurrencyCost> _slotUnlockSchedule;

    public CellCraftQueue(CellCraftQueueMessage message)
    {
        _message = message;

        Dictionary<int, ICurrencyCost> unlockCosts = new Dictionary<int, ICurrencyCost>();
        // Entries whose currencyAmountGroup is null are skipped, so those slots fall back to the
        // null cost when queried.
        if (_message.unlockCosts != null && _message.unlockCosts.data != null)
        {
            foreach(var pair in _message.unlockCosts.data)
            {
                if (pair.Value.currencyAmountGroup == null)
                {
                  continue;  
                }
                unlockCosts.Add(pair.Key, new GameCurrencyCost(pair.Value.currencyAmountGroup));
            }
        }

        _slotUnlockSchedule = new Schedule<int, ICurrencyCost>(unlockCosts);
    }

    #region IMiniQueue implementation

    public int InitialQueueSlots { 
        get {
            return _message.initialQueueSlots;
        }
    }

    public int MaxQueueSlots { 
        get {
            return _message.maxQueueSlots;
        }
    }

    #endregion

    #region IUserMiniQueue implementation
    public int[] Crafts { 
        get {
            return _message.craftIds;
        }
    }

    public bool CanMakeCraft(int craftId)
    {
        // Linear search over the message's craftIds; a null array would make Array.IndexOf throw.
        return Array.IndexOf(Crafts, craftId) > -1;
    }

    public int UnlockSlotFavorCost(int slotIndex)
    {
        // The favor cost is zero for every slot index.
        return 0;
    }

    public ICurrencyCost UnlockSlotCurrencyCost(int slotIndex)
    {
        // NullCurrencyCost.Instance is passed as the fallback for slots that have no configured
        // cost.
        return _slotUnlockSchedule.GetCurrentValue(slotIndex, NullCurrencyCost.Instance);
    }
    #endregion
}

}
