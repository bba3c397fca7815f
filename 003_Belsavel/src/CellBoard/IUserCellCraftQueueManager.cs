using Belsavel.CraftQueue;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// Changes the user's craft queue of one board cell.
    /// </summary>
    public interface IUserCellCraftQueueManager : IUserCraftQueueManager
    {
    }
}
