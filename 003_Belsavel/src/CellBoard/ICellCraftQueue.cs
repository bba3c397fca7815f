using Belsavel.CraftQueue;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// The craft queue of one kind of board item: which crafts it makes and its slots.
    /// </summary>
    public interface ICellCraftQueue : ICraftQueue
    {
    }
}
