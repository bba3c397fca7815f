/*
 * Enumerable set of events with lookup of one event by id.
 */
using System.Collections.Generic;

namespace Belsavel.LimitedTimeEvents {
    public interface ILimitedTimeEventList : IEnumerable<ILimitedTimeEvent> {
        ILimitedTimeEvent GetEventById(int eventId);
    }
}
