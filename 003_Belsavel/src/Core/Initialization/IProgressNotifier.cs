/*
 * Raises progress updates as a float and a completion event, each passing the notifier itself.
 */
using System;

namespace Belsavel.Core.Initialization
{
    public interface IProgressNotifier
    {
        event Action<IProgressNotifier, float> ProgressUpdatedEvent;
        event Action<IProgressNotifier> ProgressCompleteEvent;
    }
}
