/*
 * Implements ILimitedTimeEvent with fixed answers: zero ids and times, false for every state
 * check, NullGlobalEvent, the shared NullLimitedTimeEventTask, and a null progress. Every
 * interface member calls S8Debug.LogMethod before answering. A shared lazy Instance exists, but
 * the constructor is public and other code creates separate instances.
 */
using Belsavel.Core;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.LimitedTimeEvents {
  public class NullLimitedTimeEvent : ILimitedTimeEvent {
    private static NullLimitedTimeEvent _instance;

    public NullLimitedTimeEvent() {
    }

    /// <summary>
    /// Lazily created and not locked; NullLimitedTimeEventManager builds new instances instead of
    /// using this one.
    /// </summary>
    public static NullLimitedTimeEvent Instance {
      get {
        if (_instance == null) {
          _instance = new NullLimitedTimeEvent();
        }
        return _instance;
      }
    }

    public int EndTime {
      get {
        S8Debug.LogMethod();
        return 0;
      }
    }

    public int MinLevel {
      get {
        S8Debug.LogMethod();
        return 0;
      }
    }

    public int EventId {
      get {
        S8Debug.LogMethod();
        return 0;
      }
    }

    public int EventType {
      get {
        S8Debug.LogMethod();
        return 0;
      }
    }

    public int StartTime {
      get {
        S8Debug.LogMethod();
        return 0;
      }
    }

    public IGlobalEvent GlobalEventData {
      get {
        S8Debug.LogMethod();
        return NullGlobalEvent.Instance;
      }
    }

    public bool IsGlobalEvent {
      get {
        S8Debug.LogMethod();
        return false;
      }
    }

    public GlobalEventType GlobalEventType {
      get {
        S8Debug.LogMethod();
        return GlobalEventType.EventTypeNone;
      }
    }

    public bool IsUpcomingEvent() {
      S8Debug.LogMethod();
      return false;
    }

    public bool HasUserStarted() {
      S8Debug.LogMethod();
      return false;
    }

    /// <summary>
    /// Returns null, while LimitedTimeEvent always returns a record, so callers holding an
    /// ILimitedTimeEvent must check the result.
    /// </summary>
    public LimitedTimeEventProgress GetEventProgress() {
      S8Debug.LogMethod();
      return null;
    }

    public int GetTaskCount() {
      S8Debug.LogMethod();
      return 0;
    }

    public ILimitedTimeEventTask GetTaskAtIndex(int taskIndex) {
      S8Debug.LogMethod();
      return NullLimitedTimeEventTask.Instance;
    }

    public bool IsAlmostExpiredEvent() {
      S8Debug.LogMethod();
      return false;
    }

    public bool IsExpiredEvent() {
      S8Debug.LogMethod();
      return false;
    }

    /// <summary>
    /// With every state check false, this event is neither upcoming, active, almost expired nor
    /// expired.
    /// </summary>
    public bool IsActiveEvent() {
      S8Debug.LogMethod();
      return false;
    }
  }
}
