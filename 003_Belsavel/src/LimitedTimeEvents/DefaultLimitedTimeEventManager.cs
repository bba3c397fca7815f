/*
 * Keeps the player's limited-time events in three dictionaries keyed by event id: active, upcoming
 * and expired-with-dialog-to-show. RefreshEvents fills them from LimitedTimeEventListFactory,
 * sorting each event by its own time checks. The lookup methods read those dictionaries and leave
 * the player-specific answer to the abstract CanParticipateInEvent. When no event qualifies, they
 * return a NullLimitedTimeEvent rather than null. Each dialog-seen callback goes through
 * UpdateEventProgress, which records the new state on the event's progress and hands the resulting
 * flag to the subclass's SendSeenStateChangeEventMessage.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core;

namespace Belsavel.LimitedTimeEvents
{
	public abstract class DefaultLimitedTimeEventManager : IDisposable, ILimitedTimeEventManager
	{
		protected DefaultLimitedTimeEventManager()
		{
		}
		
		virtual public void Dispose()
		{
		}
		
		/// <summary>
		/// Looks the current id up through the factory rather than in activeEvents, so the event
		/// need not have been bucketed by RefreshEvents. The subclass's CanParticipateInEvent
		/// decides whether it is returned.
		/// </summary>
		public ILimitedTimeEvent ActiveEventUserCanParticipateIn()
		{
			ILimitedTimeEvent activeEvent = EventWithId(_currentEventId);
			if (CanParticipateInEvent(activeEvent))
			{
				return activeEvent;
			}
			else
			{
				return new NullLimitedTimeEvent();
			}
		}

		public ILimitedTimeEvent EventWithId(int eventId)
		{
			return LimitedTimeEventListFactory.GetEventById(eventId);
		}
		
		/// <summary>
		/// Only activeEvents is searched, so RefreshEvents must have run first. The player check
		/// comes before the filter, and the first event passing both wins, in the dictionary's
		/// enumeration order.
		/// </summary>
		public ILimitedTimeEvent ActiveEventUserCanParticipateInForFilter(ILimitedTimeEventFilter filter)
		{
			foreach (var foundEvent in activeEvents)
			{
				if (CanParticipateInEvent(foundEvent.Value))
				{
					if (filter.IsValid(foundEvent.Value))
					{
						return foundEvent.Value;
					}
				}
			}
			return new NullLimitedTimeEvent();
		}
		
		// Forces a full refresh of the event lists on login
		public void ResetOnLogin()
		{
			RefreshEvents(true);
		}

		public void RefreshEvents(bool forceUpdate)
		{
			// A non-forced refresh is skipped unless some active event has expired or some
			// upcoming event has become active. Upcoming events are checked only for becoming
			// active, and expired ones are not checked.
			if (!forceUpdate)
			{
				bool skipRefresh = true;
				foreach (var foundEvent in activeEvents)
				{
					if (foundEvent.Value.IsExpiredEvent())
					{
						skipRefresh = false;
						break;
					}
				}
				foreach (var foundEvent in incomingEvents)
				{
					if (foundEvent.Value.IsActiveEvent())
					{
						skipRefresh = false;
						break;
					}
				}

				if (skipRefresh)
				{
					return;
				}
			}

			// All three buckets are rebuilt from scratch. Dictionary.Add throws on a duplicate
			// key, so it would fail on ids left over from a previous refresh if these were not
			// cleared.
			activeEvents.Clear();
			incomingEvents.Clear();
			expiredWithDialogToShowEvents.Clear();
			
			// The checks run in order, so an event matching more than one goes to the first bucket
			// that matches. An event matching none is dropped. Add still throws if the factory
			// list holds two events with the same EventId.
			foreach (var limitedTimeEvent in LimitedTimeEventListFactory.GetEventsList())
			{
				if (limitedTimeEvent.IsActiveEvent())
				{
					activeEvents.Add(limitedTimeEvent.EventId, limitedTimeEvent);
				}
				else if (limitedTimeEvent.IsUpcomingEvent())
				{
					incomingEvents.Add(limitedTimeEvent.EventId, limitedTimeEvent);
				}
				else if (limitedTimeEvent.IsExpiredEvent())
				{
					expiredWithDialogToShowEvents.Add(limitedTimeEvent.EventId, limitedTimeEvent);
				}
			}
		}
		
		/// <summary>
		/// The progress object is changed first, and its EventDialogSeenFlag is read afterwards, so
		/// the message carries the state after the update.
		/// </summary>
		public void UpdateEventProgress(ILimitedTimeEvent limitedTimeEvent, LimitedTimeEventDialogSeenState seenState)
		{
			LimitedTimeEventProgress eventProgress = limitedTimeEvent.GetEventProgress();
			eventProgress.UpdateDialogSeenState(seenState);
			SendSeenStateChangeEventMessage(limitedTimeEvent.EventId, eventProgress.EventDialogSeenFlag);
		}
		
		public void OnEventIntroDialogSeen(ILimitedTimeEvent limitedTimeEvent)
		{
			UpdateEventProgress(limitedTimeEvent, LimitedTimeEventDialogSeenState.DialogSeenStateIntro);
		}

		public void OnEventMainDialogSeen(ILimitedTimeEvent limitedTimeEvent)
		{
			UpdateEventProgress(limitedTimeEvent, LimitedTimeEventDialogSeenState.DialogSeenStateIntro);
		}

		public void OnEventAlmostExpiredDialogSeen(ILimitedTimeEvent limitedTimeEvent)
		{
			UpdateEventProgress(limitedTimeEvent, LimitedTimeEventDialogSeenState.DialogSeenStateAlmostExpired);
		}
		
		public void OnEventExpiredDialogSeen(ILimitedTimeEvent limitedTimeEvent)
		{
			UpdateEventProgress(limitedTimeEvent, LimitedTimeEventDialogSeenState.DialogSeenStateExpired);
		}
		
		/// <summary>
		/// An invalid current task yields false before the task itself is asked.
		/// </summary>
		public bool CanCompleteCurrentTaskOfEvent(ILimitedTimeEvent limitedTimeEvent)
		{
			ILimitedTimeEventTask currentTask = limitedTimeEvent.GetCurrentTask();
			if (!currentTask.IsValid())
			{
				return false;
			}

			return currentTask.CanCompleteTask();
		}

		public abstract ILimitedTimeEvent ActiveEventUserIsEligibleFor();
		public abstract void HandleTimerIconViewHudIconTapped(int eventId);
		public abstract void HandleTimerIconViewEndTimeReached(int eventId);
		public abstract void AddNoticeDialogForEvent(ILimitedTimeEvent myEvent, LimitedTimeEventNoticeType noticeType);
		public abstract void AddLockedDialogForEvent(ILimitedTimeEvent myEvent);
		public abstract void AddEventCompleteDialogForEvent(ILimitedTimeEvent myEvent);
		public abstract void AddConnectionDialogForEvent(ILimitedTimeEvent myEvent);
		public abstract void HandleEventCompleted(ILimitedTimeEvent myEvent);
		public abstract void HandleTaskCompletedInEvent(ILimitedTimeEvent myEvent);
		public abstract void CollectEventCompletedRewards(int eventId);
		public abstract void SendSeenStateChangeEventMessage(int eventId, int eventDialogSeenState);
		public abstract void UpdateEventHUD(bool forceUpdate);
		public abstract void OnEventNoticeOKButtonPressed(ILimitedTimeEvent myEvent);
		public abstract void OnEventCompleteDialogSeen(ILimitedTimeEvent myEvent);
		public abstract bool CanParticipateInEvent(ILimitedTimeEvent myEvent);
		public abstract bool CanCompleteEvent(ILimitedTimeEvent myEvent);
		public abstract bool CanShowEventIcon(ILimitedTimeEvent myEvent);
		public abstract bool IsEligibleForEvent(ILimitedTimeEvent myEvent);
		public abstract bool EventEnabledForCurrentUserLevel(ILimitedTimeEvent myEvent);
		public virtual void RefreshEventsAndNoticeOnGameContextUpdate() { }
		
		/// <summary>
		/// Not assigned in this class, so it stays 0 unless a subclass sets it.
		/// </summary>
		protected int _currentEventId;
		protected Dictionary<int, ILimitedTimeEvent> activeEvents = new Dictionary<int, ILimitedTimeEvent>();
		protected Dictionary<int, ILimitedTimeEvent> incomingEvents = new Dictionary<int, ILimitedTimeEvent>();
		protected Dictionary<int, ILimitedTimeEvent> expiredWithDialogToShowEvents = new Dictionary<int, ILimitedTimeEvent>();
	}
}
