/*
 * Stores a queued craft's progress as a plain int in the message's _state field and casts it to
 * and from UserCraftStateProgress.
 */
using Belsavel.CraftQueue;

namespace Belsavel.CellBoard
{

public static class UserCellCraftStateMessageExtensions
{
    /// <summary>
    /// If no state is given, the craft starts as None.
    /// </summary>
    public static void Initialize(this UserCellCraftQueueStateMessage message, int craftId, UserCraftStateProgress state = UserCraftStateProgress.None)
    {
        message.craftId = craftId;
        SetState(message, state);
    }

    public static UserCraftStateProgress GetState(this UserCellCraftQueueStateMessage message)
    {
        return (UserCraftStateProgress)message._state;
    }

    public static void SetState(this UserCellCraftQueueStateMessage message, UserCraftStateProgress state)
    {
        message._state = (int)state;
    }
}

}
