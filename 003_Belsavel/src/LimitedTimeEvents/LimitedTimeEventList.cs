/*
 * Holds events keyed by id and lets them be enumerated. Lookups for unknown ids return the shared
 * NullLimitedTimeEvent instead of null; enumeration yields the values in dictionary order, which
 * is not defined.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.LimitedTimeEvents {
  [Serializable]
  public class LimitedTimeEventList : GameContextModel<LimitedTimeEventListMessage>, IEnumerable<ILimitedTimeEvent>, ILimitedTimeEventList {
    Dictionary<int, ILimitedTimeEvent> _eventsDictionary = new Dictionary<int, ILimitedTimeEvent>();

    public LimitedTimeEventList() {
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return GetEnumerator();
    }

    public ILimitedTimeEvent GetEventById(int eventId) {
      // The cast makes both arguments ILimitedTimeEvent so the generic default type is inferred.
      return _eventsDictionary.GetValueOrDefault(eventId, (ILimitedTimeEvent) NullLimitedTimeEvent.Instance);
    }

    protected override void HandleDataUpdated(LimitedTimeEventListMessage data) {
    }

    public IEnumerator<ILimitedTimeEvent> GetEnumerator() {
      foreach (var kvp in _eventsDictionary) {
        yield return kvp.Value;
      }
    }
  }
}
