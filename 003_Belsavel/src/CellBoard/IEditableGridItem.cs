namespace Belsavel.CellBoard
{
    /// <summary>
    /// An editable item that occupies slots of a board grid (cells, wall decorations).
    /// </summary>
    public interface IEditableGridItem : IEditableItem, IGridObject
    {
    }
}
