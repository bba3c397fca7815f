/*
 * A game context model that keeps token progress in two levels: first by event start time, then by
 * event id. This keeps separate runs of the same event id apart. It registers itself with
 * ReplayEventProgressDictionaryFactory when constructed. A data update rebuilds both levels from
 * the message list. UpdateEventProgress changes the in-memory records and also writes the new
 * total into the Data message list. Enumeration yields one inner dictionary per start time.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core.GameContext;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.ReplayEvent
{
    public class ReplayEventProgressDictionary : GameContextModel<ReplayEventProgressListMessage>, IReplayEventProgressDictionary
    {
        /// <summary>
        /// The outer key is the event start time. The inner key is the event id.
        /// </summary>
        private Dictionary<long,Dictionary<int, ReplayEventProgress>> _eventProgressDictionary = new Dictionary<long, Dictionary<int, ReplayEventProgress>>();

        public ReplayEventProgressDictionary() : base()
        {
            ReplayEventProgressDictionaryFactory.SetReplayEventProgressDictionary(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }


        protected override void HandleDataUpdated(ReplayEventProgressListMessage data)
        {
            // Clearing first means old and new data are never mixed. Null data leaves the
            // dictionary empty.
            _eventProgressDictionary.Clear();
            if (data == null || data.values == null)
                return;

            for(var i = 0; i < data.values.Length; i++)
            {
                var eventProgress = new ReplayEventProgress(data.values[i]);
                var outerDictionaryEntry = _eventProgressDictionary.GetValueOrCreateNew(eventProgress.EventStartTime);
                // Add throws if the same event id appears twice under one start time.
                outerDictionaryEntry.Add(eventProgress.EventId, eventProgress);
            }
        }

        /// <summary>
        /// Returns null for an unknown start time or an unknown event id.
        /// </summary>
        public ReplayEventProgress GetEventProgress(long startTime, int eventId)
        {
            var outerDictionaryEntry = _eventProgressDictionary.GetValueOrDefault(startTime);
            if(outerDictionaryEntry != null)
            {
                return outerDictionaryEntry.GetValueOrDefault(eventId);
            }
            return null;
        }

        /// <summary>
        /// Adds progressGained to an existing record, or creates a record that starts at
        /// progressGained. For example, gaining 3 and then 2 for the same start time and id leaves
        /// 5 tokens.
        /// </summary>
        public void UpdateEventProgress(long startTime, int eventId, int progressGained)
        {
            var outerDictionaryEntry = _eventProgressDictionary.GetValueOrCreateNew(startTime);
            var innerDictionaryEntry = outerDictionaryEntry.ContainsKey(eventId);
            if(!innerDictionaryEntry)
            {
                // The new record takes its own start time from the replay event dictionary. This
                // can differ from the startTime used as the map key; for example, it is 0 when the
                // event is unknown.
                var newEventProgress = new ReplayEventProgress(eventId);
                newEventProgress.CurrentNumberOfReplayEventTokens = progressGained;
                outerDictionaryEntry.Add(eventId, newEventProgress);
                
                if(Data.values == null)
                {
                    Data.values = new ReplayEventProgressMessage[1];
                }else
                {
                    // Grows the array by one and copies the old entries from index 1, leaving slot
                    // 0 free; for example, [A, B] becomes [new, A, B].
                    var newEntry = new ReplayEventProgressMessage[Data.values.Length+1];
                    Data.values.CopyTo(newEntry, 1);
                    Data.values = newEntry;
                }
                
                var newReplayEventProgressMessage = new ReplayEventProgressMessage();
                newReplayEventProgressMessage.userId = newEventProgress.UserId;
                newReplayEventProgressMessage.eventId = newEventProgress.EventId;
                newReplayEventProgressMessage.eventStartTime = newEventProgress.EventStartTime;
                newReplayEventProgressMessage.currentNumberOfReplayEventTokens = newEventProgress.CurrentNumberOfReplayEventTokens;
                // Mirrors the new record into Data so the message list matches the map.
                Data.values[0] = newReplayEventProgressMessage;
            }else
            {
                var eventProgress = outerDictionaryEntry[eventId];
                eventProgress.CurrentNumberOfReplayEventTokens = eventProgress.CurrentNumberOfReplayEventTokens + progressGained;

                // Update the ReplayEventProgressMessage list in memory
                for(var i = 0; i < Data.values.Length; i++)
                {
                    var replayEventProgressMessage = Data.values[i];
                    // Matching on both start time and event id means the same event id from
                    // another run is not touched. Every matching entry is updated.
                    if(replayEventProgressMessage.eventStartTime == eventProgress.EventStartTime &&
                        replayEventProgressMessage.eventId == eventProgress.EventId)
                    {
                        replayEventProgressMessage.currentNumberOfReplayEventTokens = eventProgress.CurrentNumberOfReplayEventTokens;
                    }
                }
            }
        }

        /// <summary>
        /// Yields the inner dictionaries in the outer dictionary's order. The start time keys are
        /// not exposed.
        /// </summary>
        public IEnumerator<Dictionary<int, ReplayEventProgress>> GetEnumerator()
        {
            foreach(var entry in _eventProgressDictionary)
                yield return entry.Value;
        }
    }
}
