namespace Belsavel.CellBoard
{
    /// <summary>
    /// Receives the tap on a call-to-action shown over a cell.
    /// </summary>
    public interface ICTATap
    {
        void OnCTATap();
    }
}
