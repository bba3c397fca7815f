/*
 * Exposes ActionEndedEvent, a parameterless Action event that others can subscribe to.
 */
using System;

namespace Belsavel.Tutorials
{
    public interface ITutorialActionInternal
    {
        event Action ActionEndedEvent;
    }
}
