using Belsavel.Items;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// The catalogue of items that can stand on the board, by item id.
    /// </summary>
    public class CellBoardItemList : BaseItemList<ICellBoardItemMessage, CellBoardItemList>
    {
        public CellBoardItemList() : base()
        { }
    }
}
