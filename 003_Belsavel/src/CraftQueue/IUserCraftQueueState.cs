namespace Belsavel.CraftQueue
{
    /// <summary>
    /// Dynamic data for a queued craft in a user's craft queue.
    /// </summary>
    public interface IUserCraftQueueState
    {
        /// <summary>
        /// State of one queued craft, which can be marked fertilized and then completed.
        /// </summary>
        int CraftId { get; }

        bool IsInFinishedState();

        bool IsFertilized();

        void SetFertilized();

        void SetCompleted();
    }
}
