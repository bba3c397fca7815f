/*
 * Extends the generic user craft queue with a settable ulong CellId that ties it to a board cell.
 */
using Belsavel.Core;
using Belsavel.Core.ChangeEvents.UserData;
using Belsavel.CraftQueue;

namespace Belsavel.CellBoard
{
    public interface IUserCellCraftQueue : IUserCraftQueue
    {
        ulong CellId { get; set; }
    }
}
