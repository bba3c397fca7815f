/*
 * Tracks one pending delayed callback so it can be stopped and queried, running a cancel callback
 * only when a running callback is actually stopped.
 */
using System;
using Belsavel.Core;

namespace Belsavel.UI
{
    public class DelayCallbackRequest
    {
        /// <summary>
        /// Defaults to a no-op so Cancel can invoke it without a null check.
        /// </summary>
        public Action OnCancelCallback = () =>
        {
        };

        public CoroutineHelper DelayCallback { get; set; }

        public void Cancel()
        {
            if (DelayCallback != null && DelayCallback.IsRunning())
            {
                DelayCallback.Stop();
                OnCancelCallback();
            }

            // Cleared even when nothing was running, so IsLoading reports false after any Cancel.
            DelayCallback = null;
        }

        public bool IsLoading()
        {
            return DelayCallback != null && DelayCallback.IsRunning();
        }
    }
}
