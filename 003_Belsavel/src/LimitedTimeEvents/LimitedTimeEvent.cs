/*
 * Wraps a server event message and answers time-based state by comparing its start and end times
 * against TimeUtils.Now, truncated to int. Global-event data is built once in the constructor, and
 * progress is looked up in, or lazily added to, the shared LimitedTimeEventProgressDictionary.
 */
using Belsavel.Core;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.LimitedTimeEvents {
  public class LimitedTimeEvent : ILimitedTimeEvent {
    LimitedTimeEventMessage _eventMessage;

    public LimitedTimeEvent(LimitedTimeEventMessage message) {
      _eventMessage = message;
      GlobalEventData = GlobalEvent.MakeWithMessage(message.globalEventMessage);
    }

    public int EventId {
      get { return _eventMessage.eventId; }
    }

    public int StartTime {
      get { return _eventMessage.startTime; }
    }

    public int EndTime {
      get { return _eventMessage.endTime; }
    }

    public int EventType {
      get { return _eventMessage.eventType; }
    }

    public int MinLevel {
      get { return _eventMessage.minLevel; }
    }
      
    public bool IsGlobalEvent {
      // GlobalEventData is set once in the constructor, so these answers never change for an
      // instance.
      get { return GlobalEventData.EventType != GlobalEventType.EventTypeNone; }
    }

    public GlobalEventType GlobalEventType {
      get { return GlobalEventData.EventType; }
    }

    public IGlobalEvent GlobalEventData {
      get; private set;
    }

    public bool IsUpcomingEvent() {
      // Strictly before StartTime; at exactly StartTime the event counts as active.
      return (int)TimeUtils.Now < StartTime;
    }

    public bool IsActiveEvent() {
      return !IsUpcomingEvent() && !IsExpiredEvent();
    }

    public bool IsExpiredEvent() {
      // Strictly after EndTime, so at exactly EndTime the event is still active.
      return EndTime < (int)TimeUtils.Now;
    }

    public bool IsAlmostExpiredEvent() {
      int almostExpiredThreshold = _eventMessage.almostExpiredThreshold;
      // True only strictly between EndTime - threshold and EndTime: with end 1000 and threshold
      // 100, times 901 to 999 qualify.
      return (int)TimeUtils.Now < EndTime && (int)TimeUtils.Now > EndTime - almostExpiredThreshold;
    }

    public bool HasUserStarted() {
      // Started means the intro-dialog bit is set; GetEventProgress may create the record as a
      // side effect.
      var eventProgress = GetEventProgress();
      return eventProgress.HasSeenIntroDialog();
    }

    public int GetTaskCount() {
      // This event type has no tasks; GetTaskAtIndex answers the shared null task for any index.
      return 0;
    }

    public ILimitedTimeEventTask GetTaskAtIndex(int taskIndex) {
      return NullLimitedTimeEventTask.Instance;
    }

    /// <summary>
    /// Creates a progress record on first access; if the event has already ended then, the
    /// expired-dialog bit is set immediately, so HasSeenExpiredDialog reports true for it.
    /// </summary>
    public LimitedTimeEventProgress GetEventProgress() {
      var progress = LimitedTimeEventProgressDictionary.Instance.GetEventProgressById(EventId);
      if (progress == null) {
        progress = LimitedTimeEventProgressDictionary.Instance.AddEventProgress(EventId);
        if (IsExpiredEvent()) {
          progress.UpdateDialogSeenState(LimitedTimeEventDialogSeenState.DialogSeenStateExpired);
        }
      }
      return progress;
    }
  }
}
