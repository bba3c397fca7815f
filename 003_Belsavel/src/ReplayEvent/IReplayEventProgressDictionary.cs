/*
 * Contract for an enumerable sequence of int-keyed progress tables, with lookup and update of one
 * entry by start time and event id.
 */
using System.Collections.Generic;

namespace Belsavel.ReplayEvent
{

    public interface IReplayEventProgressDictionary : IEnumerable<Dictionary<int, ReplayEventProgress>>
    {
        ReplayEventProgress GetEventProgress( long startTime, int eventId );

        void UpdateEventProgress( long startTime, int eventId, int progressGained );
    }

}
