/*
 * A game context model that keeps replay events indexed by event id. It registers itself with
 * ReplayEventDictionaryFactory when constructed, which replaces the null fallback. Each data
 * update rebuilds the map from the message list, and enumeration yields the stored events.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.ReplayEvent
{
    public class ReplayEventDictionary : GameContextModel<ReplayEventListMessage>, IReplayEventDictionary
    {
        private Dictionary<int, IReplayEvent> _replayEventMap = new Dictionary<int,IReplayEvent>();

        public ReplayEventDictionary () : base()
        {
            // Because this happens in the constructor, the most recently created instance is the
            // one the factory returns.
            ReplayEventDictionaryFactory.SetReplayEventDictionary(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IReplayEvent LoadByEventId(int sourceId)
        {
            // An unknown id gives null.
            return _replayEventMap.GetValueOrDefault(sourceId);
        }  

        protected override void HandleDataUpdated(ReplayEventListMessage data)
        {
            // Clearing first means old and new event lists are never mixed. Null data leaves the
            // map empty.
            _replayEventMap.Clear();
            if (data == null || data.values == null)
                return;

            for(var i = 0; i < data.values.Length; i++)
            {
                IReplayEvent replayEvent = new ReplayEvent(data.values[i]);
                // Add throws ArgumentException on a duplicate EventId. This includes two entries
                // whose null messages both give id 0.
                _replayEventMap.Add(replayEvent.EventId, replayEvent);
            }
        }

        public IEnumerator<IReplayEvent> GetEnumerator()
        {
            foreach(var entry in _replayEventMap)
                yield return entry.Value;
        }
    }
}
