namespace Belsavel.Core
{
    /// <summary>
    /// Controls a single scheduled coroutine through its start, pause, resume and stop states.
    /// </summary>
    public interface ICoroutineHelper
    {
        /// <summary>
        /// Pause the scheduled coroutine.
        /// </summary>
        void Pause();

        /// <summary>
        /// Resume the scheduled coroutine.
        /// </summary>
        void Resume();

        /// <summary>
        /// Determines whether the coroutine is paused.
        /// </summary>
        /// <returns><c>true</c> if is paused; otherwise, <c>false</c>.</returns>
        bool IsPaused();

        /// <summary>
        /// Starts the scheduled coroutine.
        /// </summary>
        void Start();

        /// <summary>
        /// Stop the scheduled coroutine.
        /// </summary>
        void Stop();

        /// <summary>
        /// Determines whether the coroutine is running.
        /// </summary>
        /// <returns><c>true</c> if is running; otherwise, <c>false</c>.</returns>
        bool IsRunning();
    }
}
