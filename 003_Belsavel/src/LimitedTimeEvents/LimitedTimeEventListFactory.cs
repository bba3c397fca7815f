/*
 * Holds one shared event list in static fields, which callers install with SetEventsList and read
 * through GetEventsList or GetEventById. Until a list is set, both reads fall back to a
 * null-object list that yields no events and returns null for any id.
 */
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.LimitedTimeEvents
{
	public class LimitedTimeEventListFactory
	{
		private static ILimitedTimeEventList _eventsList;
		private static ILimitedTimeEventList _defaultEventsList;

		/// <summary>
		/// Builds the fallback on first use and reuses it afterwards.
		/// </summary>
		private static ILimitedTimeEventList DefaultEventsList
		{
			get
			{
				if (_defaultEventsList == null)
				{
					_defaultEventsList = new NullLimitedTimeEventList();
				}
				return _defaultEventsList;
			}
		}

		public static ILimitedTimeEventList GetEventsList()
		{
			if (_eventsList == null)
			{
				return DefaultEventsList;
			}

			return _eventsList;
		}

		/// <summary>
		/// Passing null makes later reads use the fallback again.
		/// </summary>
		public static void SetEventsList(ILimitedTimeEventList eventsList)
		{
			_eventsList = eventsList;
		}

		public static ILimitedTimeEvent GetEventById(int eventId)
		{
			if (_eventsList == null)
			{
				return DefaultEventsList.GetEventById(eventId);
			}

			return _eventsList.GetEventById(eventId);
		}
	}

	public class NullLimitedTimeEventList : IEnumerable, IEnumerable<ILimitedTimeEvent>, ILimitedTimeEventList
	{
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public ILimitedTimeEvent GetEventById(int eventId)
		{
			AssertListNotSet();
			return null;
		}

		public IEnumerator<ILimitedTimeEvent> GetEnumerator()
		{
			AssertListNotSet();
			// Wraps a new empty array, so enumeration ends immediately.
			return ((IEnumerable<ILimitedTimeEvent>)new ILimitedTimeEvent[0]).GetEnumerator();
		}

		private void AssertListNotSet()
		{
		}
	}
}
