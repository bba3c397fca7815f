/*
 * Enumerable replay events with lookup of one event by id.
 */
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.ReplayEvent
{
    public interface IReplayEventDictionary : IEnumerable<IReplayEvent>
    {
        IReplayEvent LoadByEventId(int eventId);
    }
}
