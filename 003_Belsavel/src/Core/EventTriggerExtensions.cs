/*
 * Adds and removes UnityAction listeners on a Unity EventTrigger by EventTriggerType. Each method
 * finds the first entry in triggers whose eventID matches. Adding creates and appends an entry
 * with a new TriggerEvent when no entry matches. Removal only touches existing entries and never
 * takes entries out of the triggers list. A null trigger, or a null callback where one is taken,
 * makes the call do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace Belsavel.Core
{
    public static class EventTriggerExtensions
    {
        public static void AddListenerForType(this EventTrigger eventTrigger, EventTriggerType type, UnityAction<BaseEventData> callback)
        {
            if (eventTrigger == null)
            {
                return;
            }

            if (callback == null)
            {
                return;
            }

            // Find returns only the first match, so if the list holds several entries with the
            // same eventID, only that one is changed here.
            EventTrigger.Entry entry = eventTrigger.triggers.Find((existingEntry) =>
                                                                {
                                                                    return existingEntry.eventID == type;
                                                                });
            if (entry == null)
            {
                // The new TriggerEvent is created here so AddListener below always has an event to
                // attach to.
                entry = new EventTrigger.Entry () 
                {
                    eventID = type, 
                    callback = new EventTrigger.TriggerEvent()
                };
                eventTrigger.triggers.Add(entry);
            }

            entry.callback.AddListener(callback);

        }

        public static void RemoveListenerForType(this EventTrigger eventTrigger, EventTriggerType type, UnityAction<BaseEventData> callback)
        {
            if (eventTrigger == null)
            {
                return;
            }

            if (callback == null)
            {
                return;
            }

            EventTrigger.Entry entry = eventTrigger.triggers.Find((existingEntry) =>
                                                                {
                                                                    return existingEntry.eventID == type;
                                                                });
            if (entry != null)
            {
                // Only the first matching entry loses the callback; an unknown type does nothing.
                entry.callback.RemoveListener(callback);
            }
        }

        public static void RemoveAllListenersForType(this EventTrigger eventTrigger, EventTriggerType type)
        {
            if (eventTrigger == null)
            {
                return;
            }

            EventTrigger.Entry entry = eventTrigger.triggers.Find((existingEntry) =>
                                                                {
                                                                    return existingEntry.eventID == type;
                                                                });
            if (entry != null)
            {
                // Runtime listeners on this entry are cleared, but the entry stays in triggers.
                entry.callback.RemoveAllListeners();
            }
        }

        public static void RemoveAllListeners(this EventTrigger eventTrigger)
        {
            if (eventTrigger == null)
            {
                return;
            }

            // Every entry keeps its place in the list; only its runtime listeners are removed.
            for (int i = 0; i < eventTrigger.triggers.Count; i++)
            {
                eventTrigger.triggers[i].callback.RemoveAllListeners();
            }
        }
    }
}
