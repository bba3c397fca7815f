/*
 * Contract for the limited-time event flow: finding the active event the user can join or is
 * eligible for, optionally narrowed by an ILimitedTimeEventFilter; queueing notice, locked,
 * completion and connection dialogs; reacting to HUD icon taps, timer expiry and task or event
 * completion; recording which dialogs were seen; refreshing events and the HUD; and answering
 * participation, completion and eligibility checks. It is IDisposable, so its owner disposes it.
 */
using System;

namespace Belsavel.LimitedTimeEvents {
    public interface ILimitedTimeEventManager : IDisposable {
        ILimitedTimeEvent ActiveEventUserCanParticipateIn();
        ILimitedTimeEvent ActiveEventUserIsEligibleFor();

        ILimitedTimeEvent EventWithId (int eventId);
        ILimitedTimeEvent ActiveEventUserCanParticipateInForFilter(ILimitedTimeEventFilter filter);

        void HandleTimerIconViewHudIconTapped(int eventId);
        void HandleTimerIconViewEndTimeReached(int eventId);

        void AddNoticeDialogForEvent(ILimitedTimeEvent myEvent,
                                     LimitedTimeEventNoticeType noticeType);

        void AddLockedDialogForEvent (ILimitedTimeEvent myEvent);

        void AddEventCompleteDialogForEvent (ILimitedTimeEvent myEvent);

        void AddConnectionDialogForEvent (ILimitedTimeEvent myEvent);

        void ResetOnLogin();

        void HandleEventCompleted (ILimitedTimeEvent myEvent);

        void HandleTaskCompletedInEvent (ILimitedTimeEvent myEvent);

        void CollectEventCompletedRewards (int eventId);

        /// <summary>
        /// seenState is a flags value, so one call can record several dialogs: Intro | Complete is
        /// 1 | 2 = 3.
        /// </summary>
        void UpdateEventProgress (ILimitedTimeEvent myEvent,
                                  LimitedTimeEventDialogSeenState seenState);

        /// <summary>
        /// Unlike UpdateEventProgress, this takes the seen state as a plain int.
        /// </summary>
        void SendSeenStateChangeEventMessage(int eventId, int eventDialogSeenState);

        void RefreshEventsAndNoticeOnGameContextUpdate ();

        /// <summary>
        /// RefreshEvents and UpdateEventHUD take a forceUpdate flag; the game context refresh above
        /// takes none.
        /// </summary>
        void RefreshEvents (bool forceUpdate);

        void UpdateEventHUD (bool forceUpdate);

        void OnEventNoticeOKButtonPressed (ILimitedTimeEvent myEvent);

        void OnEventIntroDialogSeen (ILimitedTimeEvent myEvent);

        void OnEventMainDialogSeen (ILimitedTimeEvent myEvent);

        void OnEventAlmostExpiredDialogSeen (ILimitedTimeEvent myEvent);

        void OnEventExpiredDialogSeen (ILimitedTimeEvent myEvent);

        void OnEventCompleteDialogSeen (ILimitedTimeEvent myEvent);

        bool CanParticipateInEvent (ILimitedTimeEvent myEvent);

        bool CanCompleteEvent (ILimitedTimeEvent myEvent);

        bool CanShowEventIcon (ILimitedTimeEvent myEvent);

        bool CanCompleteCurrentTaskOfEvent (ILimitedTimeEvent myEvent);

        bool IsEligibleForEvent(ILimitedTimeEvent myEvent);

        bool EventEnabledForCurrentUserLevel(ILimitedTimeEvent myEvent);
    }
}
