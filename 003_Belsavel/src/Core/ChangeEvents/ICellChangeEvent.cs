namespace Belsavel.Core.ChangeEvents
{
    /// <summary>
    /// A change event about one cell; its header is carried by the cell message.
    /// </summary>
    public interface ICellChangeEvent : IChangeEvent
    {
        CellChangeEventMessage CellChangeEventMessage { get; }
    }
}
