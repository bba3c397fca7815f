/*
 * Implements ILimitedTimeEventManager with no behaviour: every void handler is empty, every
 * Can/Is/Enabled check returns false, and the event queries return a fresh NullLimitedTimeEvent.
 * EventWithId is the one member that looks anything up, passing the id to
 * LimitedTimeEventListFactory, so it may return a real event. LimitedTimeEventManagerLocator hands
 * out this class whenever no manager has been set.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents {
  public class NullLimitedTimeEventManager : IDisposable, ILimitedTimeEventManager {
    public NullLimitedTimeEventManager() {
    }

    /// <summary>
    /// Empty, so LimitedTimeEventManagerLocator.SetManager can dispose the default manager without
    /// effect.
    /// </summary>
    public void Dispose() {
    }

    public ILimitedTimeEvent ActiveEventUserCanParticipateIn() {
      // A new instance on each call, so a reference comparison with NullLimitedTimeEvent.Instance
      // is false.
      return new NullLimitedTimeEvent();
    }

    public ILimitedTimeEvent ActiveEventUserIsEligibleFor() {
      return new NullLimitedTimeEvent();
    }

    public ILimitedTimeEvent EventWithId(int eventId) {
      // The only member whose answer depends on state beyond this class.
      return LimitedTimeEventListFactory.GetEventById(eventId);
    }

    public ILimitedTimeEvent ActiveEventUserCanParticipateInForFilter(ILimitedTimeEventFilter filter) {
      return new NullLimitedTimeEvent();
    }

    public void HandleTimerIconViewHudIconTapped(int eventId) {
    }

    public void HandleTimerIconViewEndTimeReached(int eventId) {
    }

    public void AddNoticeDialogForEvent(ILimitedTimeEvent myEvent, LimitedTimeEventNoticeType noticeType) {
    }

    public void AddLockedDialogForEvent(ILimitedTimeEvent myEvent) {
    }

    public void AddEventCompleteDialogForEvent(ILimitedTimeEvent myEvent) {
    }

    public void AddConnectionDialogForEvent(ILimitedTimeEvent myEvent) {
    }

    public void ResetOnLogin() {
    }

    public void HandleEventCompleted(ILimitedTimeEvent myEvent) {
    }

    public void HandleTaskCompletedInEvent(ILimitedTimeEvent myEvent) {
    }

    public void CollectEventCompletedRewards(int eventId) {
    }

    public void UpdateEventProgress(ILimitedTimeEvent limitedTimeEvent, LimitedTimeEventDialogSeenState seenState) {
    }

    public void SendSeenStateChangeEventMessage(int eventId, int eventDialogSeenState) {
    }

    public void RefreshEventsAndNoticeOnGameContextUpdate() {
    }

    public void RefreshEvents(bool forceUpdate) {
    }

    public void UpdateEventHUD(bool forceUpdate) {
    }

    public void OnEventNoticeOKButtonPressed(ILimitedTimeEvent myEvent) {
    }

    public void OnEventIntroDialogSeen(ILimitedTimeEvent limitedTimeEvent) {
    }

    public void OnEventMainDialogSeen(ILimitedTimeEvent limitedTimeEvent) {
    }

    public void OnEventAlmostExpiredDialogSeen(ILimitedTimeEvent limitedTimeEvent) {
    }

    public void OnEventExpiredDialogSeen(ILimitedTimeEvent limitedTimeEvent) {
    }

    public void OnEventCompleteDialogSeen(ILimitedTimeEvent myEvent) {
    }

    /// <summary>
    /// All these checks are false for any event, so callers gating on them never let an event be
    /// joined, shown or completed.
    /// </summary>
    public bool CanParticipateInEvent(ILimitedTimeEvent myEvent) {
      return false;
    }

    public bool CanCompleteEvent(ILimitedTimeEvent myEvent) {
      return false;
    }

    public bool CanShowEventIcon(ILimitedTimeEvent myEvent) {
      return false;
    }

    public bool CanCompleteCurrentTaskOfEvent(ILimitedTimeEvent limitedTimeEvent) {
      return false;
    }

    public bool IsEligibleForEvent(ILimitedTimeEvent myEvent) {
      return false;
    }

    public bool EventEnabledForCurrentUserLevel(ILimitedTimeEvent myEvent) {
      return false;
    }
  }
}
