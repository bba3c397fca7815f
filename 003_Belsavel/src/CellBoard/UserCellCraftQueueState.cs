/*
 * Wraps one queued craft's message and reads or sets its progress state, where both Complete and
 * Fertilized count as finished.
 */
using Belsavel.CraftQueue;

namespace Belsavel.CellBoard
{

public class UserCellCraftQueueState : IUserCraftQueueState
{
    private UserCellCraftQueueStateMessage _message;
    

    public UserCellCraftQueueState(UserCellCraftQueueStateMessage message)
    {
        _message = message;
    }

    public UserCellCraftQueueStateMessage Message { 
        get {
            return _message;
        }
    }

    public int CraftId {
        get {
            return _message.craftId;
        }
    }

    public bool IsInFinishedState()
    {
        // Fertilized also counts as finished, so a fertilized craft passes this check.
        return (_message.GetState() == UserCraftStateProgress.Complete
                || _message.GetState() == UserCraftStateProgress.Fertilized);
    }

    public bool IsFertilized()
    {
        return _message.GetState() == UserCraftStateProgress.Fertilized;
    }

    public void SetFertilized()
    {
        // Overwrites any earlier state in the message, Complete included.
        _message.SetState(UserCraftStateProgress.Fertilized);
    }

    public void SetCompleted()
    {
        _message.SetState(UserCraftStateProgress.Complete);
    }
}
}
