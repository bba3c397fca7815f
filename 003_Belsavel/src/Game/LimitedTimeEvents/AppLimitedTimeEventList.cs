/*
 * Keeps the special world events keyed by event id and rebuilds them whenever a new list message
 * arrives. The constructor registers the instance with LimitedTimeEventListFactory, which is how
 * the lookups in AppLimitedTimeEventUtil reach this list. HandleDataUpdated replaces the whole
 * contents on each update, and enumeration yields the stored events.
 */
using Belsavel.Core;
using Belsavel.LimitedTimeEvents;
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.Game.LimitedTimeEvents
{
public class AppLimitedTimeEventList : GameContextModel<AppLimitedTimeEventListMessage>, IEnumerable, IEnumerable<ILimitedTimeEvent>, ILimitedTimeEventList
{
    private Dictionary<int, SpecialWorldEvent> _eventDictionary = new Dictionary<int, SpecialWorldEvent>();

    public AppLimitedTimeEventList()
    {
        LimitedTimeEventListFactory.SetEventsList(this);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    public ILimitedTimeEvent GetEventById(int eventId)
    {
        // Returns null when no event has this id, because SpecialWorldEvent is a reference type.
        return _eventDictionary.GetValueOrDefault<int, SpecialWorldEvent>(eventId);
    }

    protected override void HandleDataUpdated(AppLimitedTimeEventListMessage data)
    {
        // Clearing happens before the null check, so a null message or null values leaves the list
        // empty rather than keeping old events.
        _eventDictionary.Clear();

        if(data == null || data.values == null) 
        {
            return;
        }

        for (int i = 0; i < data.values.Length; i++) {
            var newEvent = new SpecialWorldEvent(data.values[i]);
            // Add throws if two entries share an EventId, and the entries read before it stay in
            // the dictionary.
            _eventDictionary.Add(newEvent.EventId, newEvent);
        }
    }

    public IEnumerator<ILimitedTimeEvent> GetEnumerator()
    {
        foreach (var specialEvent in _eventDictionary)
        {
            yield return specialEvent.Value;
        }
    }
}
}
