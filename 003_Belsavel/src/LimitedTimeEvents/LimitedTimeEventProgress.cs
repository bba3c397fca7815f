/*
 * Tracks per-event progress as wrappers over protobuf messages whose private setters write
 * straight into the message, so every change also lands in the wrapped message. Dialog seen states
 * are bit flags OR'ed into one int, so states accumulate and are never cleared here.
 * LimitedTimeEventProgressDictionary is a lazily created singleton that rebuilds its map from the
 * server list on every data update; AddEventProgress also appends the new message to Data.values
 * when Data exists.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents {
  public class LimitedTimeEventProgress {
    LimitedTimeEventProgressMessage _eventProgressMessage;

    public LimitedTimeEventProgress(LimitedTimeEventProgressMessage eventProgressMessage) {
      _eventProgressMessage = eventProgressMessage;
    }

    public int EventId {
      get { return _eventProgressMessage.eventId; }
      private set { _eventProgressMessage.eventId = value; }
    }

    public int CurrentTaskIndex {
      get { return _eventProgressMessage.currentTaskId; }
      private set { _eventProgressMessage.currentTaskId = value; }
    }

    public int LastEventDialogSeenTime {
      get { return _eventProgressMessage.lastEventDialogSeenTime; }
      private set { _eventProgressMessage.lastEventDialogSeenTime = value; }
    }

    public int EventDialogSeenFlag {
      get { return _eventProgressMessage.eventDialogSeenFlag; }
      private set { _eventProgressMessage.eventDialogSeenFlag = value; }
    }

    public void FinishCurrentTask() {
      // Advances by one with no upper bound; the stored value is currentTaskId.
      CurrentTaskIndex++;
    }

    public bool HasSeenIntroDialog() {
      // Each check tests one bit, so several can be true at once: flags Intro|Expired pass both
      // HasSeenIntroDialog and HasSeenExpiredDialog.
      return (EventDialogSeenFlag & (int)LimitedTimeEventDialogSeenState.DialogSeenStateIntro) > 0;
    }

    public bool HasSeenCompleteDialog() {
      return (EventDialogSeenFlag & (int)LimitedTimeEventDialogSeenState.DialogSeenStateComplete) > 0;
    }

    public bool HasSeenAlmostExpiredDialog() {
      return (EventDialogSeenFlag & (int)LimitedTimeEventDialogSeenState.DialogSeenStateAlmostExpired) > 0;
    }

    public bool HasSeenExpiredDialog() {
      return (EventDialogSeenFlag & (int)LimitedTimeEventDialogSeenState.DialogSeenStateExpired) > 0;
    }

    /// <summary>
    /// OR keeps earlier bits; each call also stamps the current time, even when the bit was already
    /// set.
    /// </summary>
    public void UpdateDialogSeenState(LimitedTimeEventDialogSeenState seenState) {
      EventDialogSeenFlag |= (int)seenState;
      LastEventDialogSeenTime = (int)TimeUtils.Now;
    }
  }

  public class LimitedTimeEventProgressDictionary : GameContextModel<LimitedTimeEventProgressListMessage> {
    static LimitedTimeEventProgressDictionary _instance;

    Dictionary<int, LimitedTimeEventProgress> _eventProgressDictionary = new Dictionary<int, LimitedTimeEventProgress>();

    public LimitedTimeEventProgressDictionary() {
    }

    /// <summary>
    /// HandleOnDispose clears the field, so the next access creates a fresh, empty dictionary.
    /// </summary>
    public static LimitedTimeEventProgressDictionary Instance {
      get {
        if (_instance == null) {
          _instance = new LimitedTimeEventProgressDictionary();
        }
        return _instance;
      }
    }

    public LimitedTimeEventProgress GetEventProgressById(int eventId) {
      return _eventProgressDictionary.GetValueOrDefault(eventId);
    }

    protected override void HandleOnDispose() {
      _instance = null;
      base.HandleOnDispose();
    }

    /// <summary>
    /// Rebuilds from scratch; null data leaves it empty, and a repeated event id makes
    /// Dictionary.Add throw ArgumentException.
    /// </summary>
    protected override void HandleDataUpdated(LimitedTimeEventProgressListMessage data) {
      _eventProgressDictionary.Clear();
      if (data == null || data.values == null) {
        return;
      }
      for (int i = 0; i < data.values.Length; i++) {
        LimitedTimeEventProgress eventProgress = new LimitedTimeEventProgress(data.values[i]);
        _eventProgressDictionary.Add(eventProgress.EventId, eventProgress);
      }
    }

    /// <summary>
    /// Returns the existing record for a known id, so calling twice never duplicates.
    /// </summary>
    public LimitedTimeEventProgress AddEventProgress(int eventId) {
      var existingProgress = GetEventProgressById(eventId);
      if (existingProgress != null) {
        return existingProgress;
      }
      var progressMessage = new LimitedTimeEventProgressMessage();
      progressMessage.eventId = eventId;
      progressMessage.currentTaskId = 0;
      progressMessage.lastEventDialogSeenTime = 0;
      progressMessage.eventDialogSeenFlag = 0;
      // Arrays have fixed length, so three values are copied into a new array of four with the new
      // message last. Without Data, the record lives only in the map and is lost at the next
      // HandleDataUpdated, which clears it.
      if (Data != null && Data.values != null) {
        LimitedTimeEventProgressMessage[] newValues = new LimitedTimeEventProgressMessage[Data.values.Length + 1];
        Data.values.CopyTo(newValues, 0);
        newValues[newValues.Length - 1] = progressMessage;
        Data.values = newValues;
      }
      var newEventProgress = new LimitedTimeEventProgress(progressMessage);
      _eventProgressDictionary.Add(newEventProgress.EventId, newEventProgress);
      return newEventProgress;
    }
  }
}
