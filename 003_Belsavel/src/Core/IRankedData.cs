namespace Belsavel.Core
{
    /// <summary>
    /// There are many places where we have scores given back to us by the backend and we
    /// need to order them by score.
    /// </summary>
    public interface IRankedData
    {
        /// <summary>
        /// Rank is settable because callers assign it after ordering entries by Score.
        /// </summary>
        int Score { get; }
        int Rank { get; set; }
        int Id { get; }
    }
}
