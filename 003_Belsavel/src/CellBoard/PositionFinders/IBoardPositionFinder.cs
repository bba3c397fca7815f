using Belsavel.Core;

namespace Belsavel.CellBoard.PositionFinders
{
    /// <summary>
    /// Picks where on the board a newly added item should go; null when it has no suggestion.
    /// </summary>
    public interface IBoardPositionFinder
    {
        TransformData? GetRecommendedPointForNewItem(Cell cell, BoardManager boardManager);
    }
}
