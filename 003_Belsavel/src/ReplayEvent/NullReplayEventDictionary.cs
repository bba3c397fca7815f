/*
 * Fallback versions of the replay event and replay event progress dictionaries for use when no
 * real one is registered. ReplayEventDictionaryFactory hands out NullReplayEventDictionary until a
 * real dictionary is set. Every query here returns null or an empty collection. The update
 * handlers do nothing, and most other calls write a debug log line saying that a real dictionary
 * must be registered.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core.GameContext;
using UnityEngine;

namespace Belsavel.ReplayEvent
{
    public class NullReplayEventDictionary : IReplayEventDictionary
    {
        /// <summary>
        /// This returns null rather than an empty enumerator, so callers that use the non-generic
        /// form must check for null.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            AssertListNotSet();
            return null;
        }

        public IReplayEvent LoadByEventId(int eventId)
        {
            AssertListNotSet();
            return null;
        }

        public void HandleGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
        }

        /// <summary>
        /// Unlike the other members, this logs nothing. It returns a new empty list on each call.
        /// </summary>
        public List<IReplayEvent> GetReplayEventList()
        {
            return new List<IReplayEvent>();
        }

        /// <summary>
        /// The generic enumerator is empty but not null, so the scanning loops in
        /// ReplayEventManager simply find no events.
        /// </summary>
        public IEnumerator<IReplayEvent> GetEnumerator()
        {
            AssertListNotSet();
            return new List<IReplayEvent>().GetEnumerator();
        }

        /// <summary>
        /// This only writes a log line. It does not throw or stop execution.
        /// </summary>
        void AssertListNotSet()
        {
            UnityEngine.Debug.Log("Replay Event Dictionary not set. Please use either the shared ReplayEventDicationary or an AppReplayEventDictionary that calls ReplayEventDictionary::SetReplayEventDictionary");
        }
    }

    public class NullReplayEventProgressDictionary : IReplayEventProgressDictionary
    {
        /// <summary>
        /// As in the event dictionary, the non-generic enumerator here is null rather than empty.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            AssertListNotSet();
            return null;
        }

        public void HandleDataUpdated(ReplayEventProgressListMessage data)
        {
        }

        public ReplayEventProgress GetEventProgress(long startTime, int eventId)
        {
            AssertListNotSet();
            return null;
        }

        /// <summary>
        /// The progress gained is discarded, so GetEventProgress still returns null afterwards.
        /// </summary>
        public void UpdateEventProgress(long startTime, int eventId, int progressGained)
        {
            AssertListNotSet();
        }

        public IEnumerator<Dictionary<int, ReplayEventProgress>> GetEnumerator()
        {
            AssertListNotSet();
            return new List<Dictionary<int, ReplayEventProgress>>().GetEnumerator();
        }

        void AssertListNotSet()
        {
            UnityEngine.Debug.Log("Replay Event Progess Dictionary not set. Please use either the shared ReplayEventProgessDicationary or an AppReplayEventProgessDictionary that calls ReplayEventProgessDictionary::SetReplayEventProgessDictionary");
        }
    }
}
