namespace Belsavel.Core.WorkerQueue
{
    /// <summary>
    /// Interface for a worker process.
    /// </summary>
    public interface IWorker
    {
        /// <summary>
        /// Gets a value indicating whether this instance is running.
        /// </summary>
        /// <value><c>true</c> if this instance is running; otherwise, <c>false</c>.</value>
        bool IsRunning { get; }

        /// <summary>
        /// Cancel this instance. Terminates the process immediately if it is not already running.
        /// </summary>
        void Stop();
    }
}
