/*
 * Holds one player's craft queue for a board cell. It keeps a list of state wrappers that mirrors
 * the message's QueuedCrafts entry for entry, so edits reach the stored data. Slot count and start
 * time are read and written straight on the message. Higher-level actions such as enqueue,
 * complete, fertilize, remove and unlock pass this queue to the manager from
 * UserCellCraftQueueManagerFactory, which then works through these accessors.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.CraftQueue;


namespace Belsavel.CellBoard
{

public class UserCellCraftQueue : IUserCellCraftQueue
{
    private UserCellCraftQueueMessage _message;
    private ulong _cellId;
    private List<UserCellCraftQueueState> _queuedCrafts;

    public UserCellCraftQueue(UserCellCraftQueueMessage message, ulong cellId)
    {
        _message = message;
        _queuedCrafts = new List<UserCellCraftQueueState>();

        // Builds one wrapper per stored entry, in the same order, so index i in the wrapper list
        // matches index i in the message.
        for (int i = 0; i < _message.QueuedCrafts.Count; i++)
        {
            _queuedCrafts.Add(new UserCellCraftQueueState(_message.QueuedCrafts[i]));
        }
        CellId = cellId;
    }

    #region IUserCellMiniQueue implementation

    public ulong CellId 
    { 
        get 
        { 
            return _cellId;
        }
        set 
        {
            _cellId = value;
        }
    }

    public int UnlockedSlotCount { 
        get
        {
            return _message.unlockedSlots; 
        }
        set 
        {
            _message.unlockedSlots = value;
        } 
    }

    public int QueuedCraftCount { 
        get {
            return _queuedCrafts.Count;
        }
    }

    public IUserCraftQueueState QueuedCraftAtIndex(int slotIndex)
    {
        // Returns null instead of throwing when ContainsIndex rejects the index.
        if (!_queuedCrafts.ContainsIndex(slotIndex))
        {
            return null;
        }
        return _queuedCrafts[slotIndex];
    }

    public void AddQueuedCraft(IUserCraftQueueState queuedCraft)
    {
        UserCellCraftQueueState queuedCraftState = queuedCraft as UserCellCraftQueueState;
        // Any other IUserCraftQueueState implementation is silently ignored, because this queue
        // needs the underlying message to store.
        if (queuedCraftState == null)
        {
            return;
        }

        // Both lists are appended together so their indices stay aligned.
        _message.QueuedCrafts.Add(queuedCraftState.Message);
        _queuedCrafts.Add(queuedCraftState);
    }

    public void RemoveQueuedCraftAtIndex(int slotIndex)
    {
        // An index that ContainsIndex rejects is ignored; otherwise the same position is removed
        // from both lists so they stay aligned.
        if (!_queuedCrafts.ContainsIndex(slotIndex))
        {
            return;
        }
        _message.QueuedCrafts.RemoveAt(slotIndex);
        _queuedCrafts.RemoveAt(slotIndex);
    }

    public long StartTime { 
        get {
            return _message.startTime;
        } 
        set {
            _message.startTime = value;
        }
    }

    public void EnqueueCraft(int craftId)
    {
        // Besides this queue, the manager gets the state factory so it can create the new slot
        // entry.
        UserCellCraftQueueManagerFactory.GetUserCellCraftQueueManager().EnqueueCraft(this, UserCellCraftQueueStateFactory.GetUserCellCraftQueueStateFactory(), craftId);
    }

    public void CompleteCraftsUpToSlot(int slotIndex)
    {
        UserCellCraftQueueManagerFactory.GetUserCellCraftQueueManager().CompleteCraftsUpToSlot(this, slotIndex);
    }

    public void FertilizeSlot(int slotIndex, long newStartTime)
    {
        UserCellCraftQueueManagerFactory.GetUserCellCraftQueueManager().FertilizeSlot(this, slotIndex, newStartTime);
    }

    public void RemoveCraftAtSlot(int slotIndex)
    {
        UserCellCraftQueueManagerFactory.GetUserCellCraftQueueManager().RemoveCraftAtSlot(this, slotIndex);
    }

    public void UnlockNextSlot()
    {
        UserCellCraftQueueManagerFactory.GetUserCellCraftQueueManager().UnlockNextSlot(this);
    }
    #endregion
}

}
