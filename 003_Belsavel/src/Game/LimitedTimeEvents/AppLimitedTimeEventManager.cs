/*
 * Runs the limited-time event flow on top of DefaultLimitedTimeEventManager. A coroutine started
 * in the constructor, and game-context updates for the event list or event progress, both run
 * RefreshEventsAndNoticePeriodically. That pass refreshes the event lists, picks the current event
 * id, completes finished tasks and events, queues notice dialogs, and publishes a HUD state
 * through the static events. HUD icon taps, dialog buttons and timer expiry call the public
 * overrides. These enter or leave the special world, show dialogs, or send reward and seen-state
 * messages. Dispose stops the coroutine and removes the handlers the constructor added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Core.SocialSignOn;
using Belsavel.Game;
using Belsavel.Game.UI;
using Belsavel.Levels;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Puzzle;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.LimitedTimeEvents
{
public class AppLimitedTimeEventManager : DefaultLimitedTimeEventManager, IAPIRequestObserver
{
    /// <summary>
    /// The HUD state sent with this is picked in UpdateEventHUD. forceUpdate is passed through
    /// unchanged from the caller.
    /// </summary>
    public delegate void            AppLimitedTimeEventUpdated(bool forceUpdate, LimitedTimeEventHUDState HUDState);

    /// <summary>
    /// Each static event starts with an empty delegate, so raising it needs no null check even when
    /// no one has subscribed.
    /// </summary>
    public static event             AppLimitedTimeEventUpdated              OnLimitedTimeEventUpdated       = delegate(bool a, LimitedTimeEventHUDState b) {};
    public delegate void            AppLimitedTimeEventChanged(int eventId);
    public static event             AppLimitedTimeEventChanged              OnLimitedTimeEventChanged       = delegate(int a) {};
    public delegate void            AppLimitedTimeEventEnded(int eventId);
    public static event             AppLimitedTimeEventEnded                OnLimitedTimeEventEnded         = delegate(int a) {};
    
    private WorldMapController                      _worldMapController;
    /// <summary>
    /// Holds the ids already announced through OnLimitedTimeEventEnded, so that event fires at most
    /// once per id for this manager instance.
    /// </summary>
    private HashSet<int>                            _expiredEvents                  = new HashSet<int>();
    /// <summary>
    /// Unix-style time of the last completion or connection dialog. It starts at zero, and
    /// HandleEventCompleted compares it with the event's offline-success window.
    /// </summary>
    private int                                     _lastTimeSeenConnectionDialog;
    /// <summary>
    /// Handle to the 0.8 second refresh loop, kept so Dispose can stop it.
    /// </summary>
    private CoroutineHelper                         _updateCoroutine;
    private WaitForSeconds                          _waitForSeconds;
    
    public
    AppLimitedTimeEventManager()
    {
        // The refresh loop starts here, so it runs from construction until Dispose. The
        // subscriptions below are removed in Dispose in the same pairs.
        _updateCoroutine    = CoroutineHelper.StartCoroutine(UpdateEventCoroutine());

        SocialSignOnManager.OnDidChangeUserFromSocialSignIn += HandleUserChanged;
        GameContextController.OnGameContextUpdated += RefreshEventsAndNoticeOnGameContextUpdate;
    }

    /// <summary>
    /// Returns the first SpecialWorldEvent in the factory list that is active and either already
    /// started or still has time to start. An expired event also qualifies if it can still be
    /// completed. Events of any other type are skipped, and the result is null when none match.
    /// </summary>
    public override ILimitedTimeEvent ActiveEventUserIsEligibleFor()
    {
        foreach (ILimitedTimeEvent aTimedEvent in LimitedTimeEventListFactory.GetEventsList()) {
            SpecialWorldEvent SpecialEvent = aTimedEvent as SpecialWorldEvent;
            // Worked case: an expired event whose last task is done and whose complete dialog is
            // unseen passes through the second branch of this condition.
            if (SpecialEvent != null && ((SpecialEvent.IsActiveEvent() && (SpecialEvent.HasUserStarted() || SpecialEvent.HasEnoughTimeToStartEventNow())) ||
            (SpecialEvent.IsExpiredEvent() && CanCompleteEvent(SpecialEvent)))) {
                return aTimedEvent;
            }
        }

        return null;
    }
    
    /// <summary>
    /// Called when a HUD timer runs out. For events that are not global, the player is first moved
    /// out of the special world. Then any finished task and the event itself are completed, and
    /// each of these steps checks its own precondition.
    /// </summary>
    public override void HandleTimerIconViewEndTimeReached(int eventId)
    {
        ILimitedTimeEvent LimitedTimeEvent = LimitedTimeEventListFactory.GetEventById(eventId);

        // Global events do not use the special world, so only other events trigger the leave.
        if (!AppLimitedTimeEventUtil.IsGlobalEventByEventId(eventId)) {
            LeaveSpecialWorld();
        }

        if (CanCompleteCurrentTaskOfEvent(LimitedTimeEvent)) {
            HandleTaskCompletedInEvent(LimitedTimeEvent);
        }

        if (CanCompleteEvent(LimitedTimeEvent)) {
            HandleEventCompleted(LimitedTimeEvent);
        }
    }

    /// <summary>
    /// A tap while inside the special world always leaves it. Outside, a global event opens the
    /// global event dialog, but only while it is active. Any other event enters the world, or shows
    /// the intro notice or the locked dialog, depending on the level and dialog checks.
    /// </summary>
    public override void HandleTimerIconViewHudIconTapped(int eventId)
    {
        if (AppLimitedTimeEventUtil.IsInSpecialWorld()) {
            LeaveSpecialWorld();
        } else {
            if (AppLimitedTimeEventUtil.IsGlobalEventByEventId(eventId)) {
                if (AppLimitedTimeEventUtil.IsGlobalEventActive()) {
                    int GlobalEventBracketId = GlobalEventManager.Instance.GetCurrentGlobalEventBracketId();
                    int GlobalEventGoalTypeId = AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(GlobalEventManager.Instance.GetCurrentGlobalEventId());
                    GlobalEventTracker.LogGlobalEvent("MainMapHUD", "GEHUDIcon", "Click", GlobalEventBracketId, 0, GlobalEventGoalTypeId, AppLimitedTimeEventUtil.GetRemainingTimeForEvent(GlobalEventManager.Instance.GetCurrentGlobalEventId()));
                    GlobalEventManager.Instance.ShowGlobalEventDialog();
                }
            } else {
                if (AppLimitedTimeEventUtil.IsKingOfTheHillEventActive()) {
                    KingOfTheHillEventProgress Progress = KingOfTheHillEventManager.Instance.GetCurrentEventProgress();
                    // The remaining time, clamped so it is never below zero, is what gets logged
                    // in this variable. For example, a remaining time of -5 is logged as 0.
                    long GlobalEventGoalTypeId = Math.Max(AppLimitedTimeEventUtil.GetRemainingTimeForEvent(Progress.PromotionEventId), 0);
                    KingOfTheHillTracker.LogKingOfTheHill("MainMapHUD", "KohHUDIcon", -1, "Click", 0, 0, 0, GlobalEventGoalTypeId);
                }
                
                // The tap acts on the current event id, not on the eventId argument, once the
                // event is known not to be global.
                ILimitedTimeEvent LimitedTimeEvent = EventWithId(_currentEventId);

                if (CanParticipateInEvent(LimitedTimeEvent)) {
                    EnterSpecialWorld(_currentEventId);
                } else if (EventEnabledForCurrentUserLevel(LimitedTimeEvent)) {
                    AddNoticeDialogForEvent(LimitedTimeEvent, LimitedTimeEventNoticeType.EventNoticeTypeIntro);
                } else {
                    AddLockedDialogForEvent(LimitedTimeEvent);
                }
            }
        }
    }

    /// <summary>
    /// Does nothing unless dialogs can be presented and the event icon could be shown. Notice types
    /// not listed below are ignored.
    /// </summary>
    public override void AddNoticeDialogForEvent(ILimitedTimeEvent myEvent, LimitedTimeEventNoticeType noticeType)
    {
        if (AppLimitedTimeEventUtil.IsPresentableStateForDialogs() && CanShowEventIcon(myEvent)) {
            // Only intro and main notices are tracked and presented with background priority.
            // Expired and almost-expired notices use their own controllers and are not tracked.
            if (noticeType == LimitedTimeEventNoticeType.EventNoticeTypeIntro || noticeType == LimitedTimeEventNoticeType.EventNoticeTypeMainDialog) {
                TrackEventMOTD(noticeType);
                AppLimitedTimeEventDialogViewController.Present(new AppLimitedTimeEventDialogViewController(myEvent, noticeType), ViewPresentation.Background);
            } else if (noticeType == LimitedTimeEventNoticeType.EventNoticeTypeExpired) {
                AppLimitedTimeEventExpiredDialogViewController.Present(new AppLimitedTimeEventExpiredDialogViewController(myEvent));
            } else if (noticeType == LimitedTimeEventNoticeType.EventNoticeTypeAlmostExpired) {
                AppLimitedTimeEventExpiringDialogViewController.Present(new AppLimitedTimeEventExpiringDialogViewController(myEvent));
            }
        }
    }

    /// <summary>
    /// Logs a view of the promo dialog, but only while a global event is active. The last argument
    /// is 1 for the intro notice and 0 for any other type.
    /// </summary>
    private void TrackEventMOTD(LimitedTimeEventNoticeType noticeType)
    {
        if (AppLimitedTimeEventUtil.IsGlobalEventActive()) {
            if (noticeType == LimitedTimeEventNoticeType.EventNoticeTypeIntro) {
                GlobalEventTracker.LogGlobalEvent("MOTD", "GEMOTDPromoDialog", "View", GlobalEventManager.Instance.GetCurrentGlobalEventBracketId(), 0, AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(GlobalEventManager.Instance.GetCurrentGlobalEventId()), 1);
            } else {
                GlobalEventTracker.LogGlobalEvent("MOTD", "GEMOTDPromoDialog", "View", GlobalEventManager.Instance.GetCurrentGlobalEventBracketId(), 0, AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(GlobalEventManager.Instance.GetCurrentGlobalEventId()), 0);
            }
        }
    }

    public override void AddLockedDialogForEvent(ILimitedTimeEvent myEvent)
    {
        AppLimitedTimeEventLockedDialogViewController.Present(new AppLimitedTimeEventLockedDialogViewController(myEvent));
    }

    /// <summary>
    /// Shows the completion dialog and stamps the time. That stamp later holds back
    /// HandleEventCompleted from showing the dialog again within the offline-success window.
    /// </summary>
    public override void AddEventCompleteDialogForEvent(ILimitedTimeEvent myEvent)
    {
        AppLimitedTimeEventCompleteDialogViewController.Present(new AppLimitedTimeEventCompleteDialogViewController(myEvent));
        _lastTimeSeenConnectionDialog = (int)TimeUtils.Now;
    }
    
    /// <summary>
    /// Undoes the constructor's work: it stops the refresh loop and removes both event handlers. It
    /// also clears the expired-id set, so a later pass could announce those ids again.
    /// </summary>
    public override void Dispose()
    {
        if (_updateCoroutine != null) {
            _updateCoroutine.Stop();
        }
        _expiredEvents.Clear();

        SocialSignOnManager.OnDidChangeUserFromSocialSignIn -= HandleUserChanged;
        GameContextController.OnGameContextUpdated -= RefreshEventsAndNoticeOnGameContextUpdate;
    }
    
    /// <summary>
    /// Finishes the current task only when CanCompleteCurrentTaskOfEvent allows it, so repeated
    /// calls from the refresh loop do nothing once the task is finished.
    /// </summary>
    public override void HandleTaskCompletedInEvent(ILimitedTimeEvent myEvent)
    {
        if (CanCompleteCurrentTaskOfEvent(myEvent)) {
            myEvent.GetEventProgress().FinishCurrentTask();
        }
    }
    
    /// <summary>
    /// Shows the completion dialog only if the event can be completed and enough seconds have
    /// passed since the last completion or connection dialog. Example: a stamp of 1000,
    /// SecondsForOfflineSuccess of 30 and a current time of 1020 give 20 &lt; 30, so no dialog is
    /// shown.
    /// </summary>
    public override void HandleEventCompleted(ILimitedTimeEvent myEvent)
    {
        if (CanCompleteEvent(myEvent)) {
            SpecialWorldEvent          KidBelePromoEvent          = myEvent as SpecialWorldEvent;

            if ((int)TimeUtils.Now - _lastTimeSeenConnectionDialog >= KidBelePromoEvent.SecondsForOfflineSuccess) {
                AddEventCompleteDialogForEvent(myEvent);
            }
        }
    }

    /// <summary>
    /// Events without rewards end here with no request. Otherwise the request is sent with this
    /// object as observer, and a processing view is shown until the success or error callback
    /// dismisses it.
    /// </summary>
    public override void CollectEventCompletedRewards(int eventId)
    {
        SpecialWorldEvent Event = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;
        if (!Event.HasRewards()) {
            return;
        }
        
        CollectEventCompletedRewardsMessage    message    = new CollectEventCompletedRewardsMessage();
        message.eventId         = eventId;
                
        RequestBuilder requestBuilder = new RequestBuilder(message);
        requestBuilder.WithObserver(this).Perform();
                        
        ProcessingViewController.Present(new ProcessingViewController("ProcessingViewDialog"), ViewPresentation.Immediate);
    }
    
    /// <summary>
    /// A response whose call result is not successful is handled as an error. Success results are
    /// dispatched on the request's method name, and only the reward-collection method is handled.
    /// </summary>
    public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
    {
        if (!response.callResult.success) {
            OnAPIRequestError(request, response);
            return;
        }
        
        switch (request.RequestMessage.method) {
            case "collectEventCompletedRewardsProtobuf":
                CollectEventCompletedRewardsResponseMessage  responseMessage     = response.callResult.returnMessage.GetContainedMessage() as CollectEventCompletedRewardsResponseMessage;
                if (responseMessage == null) {
                    return;
                }
            
                SpecialWorldEvent      Event = LimitedTimeEventListFactory.GetEventById(responseMessage.eventId) as SpecialWorldEvent;
                    
                ProcessingViewController.Dismiss();
                // The event's own success text is used when it is set. Otherwise the localized
                // default string is shown.
                string message = Event.RewardSuccessDescription ?? AppStrings.Instance.StringForKey("EVENT:REWARD_SUCCESS_DESCRIPTION");
                MessageViewController.Present(new MessageViewController(AppStrings.Instance.StringForKey("COMMON:SUCCESS"), message), ViewPresentation.Immediate);
                break;
                
        }
    }

    /// <summary>
    /// Dismisses the processing view and offers the connection dialog for the event chosen by
    /// ActiveEventUserIsEligibleFor. That call also resets the connection-dialog timestamp.
    /// </summary>
    public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
    {
        ProcessingViewController.Dismiss();
            
        AddConnectionDialogForEvent(ActiveEventUserIsEligibleFor());
    }
    
    /// <summary>
    /// The seen state is not applied here. It is queued as a change event for the change-event
    /// system to send.
    /// </summary>
    public override void SendSeenStateChangeEventMessage(int eventId, int eventDialogSeenState)
    {
        EventStateFinishedChangeEventMessage    EventStateFinishedChange    = new EventStateFinishedChangeEventMessage(eventId, eventDialogSeenState);
        IChangeEventExtensions.QueueEvent(EventStateFinishedChange);
    }
        
    /// <summary>
    /// Reacts only when the event list or the event progress keys change, and forces a full refresh
    /// when they do.
    /// </summary>
    public void RefreshEventsAndNoticeOnGameContextUpdate(Dictionary<string, object> updatedKeys)
    {
        if (updatedKeys.ContainsKey("AppLimitedTimeEventList") || updatedKeys.ContainsKey("EventProgress")) {
            RefreshEventsAndNoticePeriodically(true);
            // RefreshEventsAndNoticePeriodically returns early when events are disabled, so this
            // call makes sure the HUD is still refreshed in that case.
            UpdateEventHUD(true);
        }
    }
    
    /// <summary>
    /// HUD states are chosen in priority order. No icon wins over being in the special world, which
    /// wins over being able to participate. Anything left shows as locked.
    /// </summary>
    public override void UpdateEventHUD(bool forceUpdate)
    {
        ILimitedTimeEvent myEvent = EventWithId(_currentEventId);
        
        if (!CanShowEventIcon(myEvent)) {
            OnLimitedTimeEventUpdated(forceUpdate, LimitedTimeEventHUDState.None);
        } else if (AppLimitedTimeEventUtil.IsInSpecialWorld()) {
            OnLimitedTimeEventUpdated(forceUpdate, LimitedTimeEventHUDState.InSpecialWorld);
        } else if (CanParticipateInEvent(myEvent)) {
            OnLimitedTimeEventUpdated(forceUpdate, LimitedTimeEventHUDState.CanParticipate);
        } else {
            OnLimitedTimeEventUpdated(forceUpdate, LimitedTimeEventHUDState.Locked);
        }
    }
    
    /// <summary>
    /// Null events are ignored. For a global event, the tap is logged and the global dialog opens
    /// only while the event is active and its expired dialog is unseen.
    /// </summary>
    public override void OnEventNoticeOKButtonPressed(ILimitedTimeEvent myEvent)
    {
        if (myEvent == null) {
            return;
        }

        LimitedTimeEventProgress Progress = myEvent.GetEventProgress();
        bool HasSeenExpiredDialog = Progress.HasSeenExpiredDialog();

        if (AppLimitedTimeEventUtil.IsGlobalEventByEventId(myEvent.EventId)) {
            if (AppLimitedTimeEventUtil.IsGlobalEventActive() && !HasSeenExpiredDialog) {
                long duration = AppLimitedTimeEventUtil.GetRemainingTimeForEvent(GlobalEventManager.Instance.GetCurrentGlobalEventId());
                int GlobalEventBracketId = GlobalEventManager.Instance.GetCurrentGlobalEventBracketId();
                int GlobalEventGoalTypeId = AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(GlobalEventManager.Instance.GetCurrentGlobalEventId());
                GlobalEventTracker.LogGlobalEvent("MOTD", "GEMOTDPromoDialog", "Click", GlobalEventBracketId, 0, GlobalEventGoalTypeId, duration);
                GlobalEventManager.Instance.ShowGlobalEventDialog();
            }
        } else if (!HasSeenExpiredDialog && !AppLimitedTimeEventUtil.IsInSpecialWorld()) {
            // For other events, OK enters the special world while the event is unexpired for the
            // player. Once the expired dialog has been seen, OK leaves the world instead, if the
            // player is inside it.
            EnterSpecialWorld(_currentEventId);
        } else if (HasSeenExpiredDialog && AppLimitedTimeEventUtil.IsInSpecialWorld()) {
            LeaveSpecialWorld();
        }
    }

    /// <summary>
    /// Records the complete seen state only for a SpecialWorldEvent that has no rewards.
    /// </summary>
    public override void OnEventCompleteDialogSeen(ILimitedTimeEvent myEvent)
    {
        SpecialWorldEvent Event = myEvent as SpecialWorldEvent;

        if (Event != null && !Event.HasRewards()) {
            UpdateEventProgress(myEvent, LimitedTimeEventDialogSeenState.DialogSeenStateComplete);
        }
    }
    
    /// <summary>
    /// Compares the furthest level the player has reached in the normal world with the event's
    /// MinLevel. For example, furthest level 19 against MinLevel 20 gives false, while 20 gives
    /// true.
    /// </summary>
    public override bool EventEnabledForCurrentUserLevel(ILimitedTimeEvent myEvent)
    {
        if (!myEvent.IsValid()) {
            return false;
        }
        
        return GameContextModel<ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance.FurthestLevelInNormalWorld(PuzzleLevelProgressDictionary.Instance) >= myEvent.MinLevel;
    }

    /// <summary>
    /// An event counts as completable when the player can participate, the complete dialog is
    /// unseen, and no valid current task is left.
    /// </summary>
    public override bool CanCompleteEvent(ILimitedTimeEvent myEvent)
    {
        if (!CanParticipateInEvent(myEvent)) {
            return false;
        }
        
        if (myEvent.GetEventProgress().HasSeenCompleteDialog()) {
            return false;
        }
        
        if (myEvent.GetCurrentTask().IsValid()) {
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Eligible means the event can still be started now, or the player has started it and not yet
    /// seen its expired dialog. King of the Hill events must also pass the level check.
    /// </summary>
    public override bool IsEligibleForEvent(ILimitedTimeEvent myEvent)
    {
        if (!myEvent.IsValid()) {
            return false;
        }
        
        SpecialWorldEvent SpecialEvent = myEvent as SpecialWorldEvent;
        
        // The SpecialWorldEvent cast result is used without a separate null branch.
        if (SpecialEvent.HasEnoughTimeToStartEventNow() || (SpecialEvent.HasUserStarted() && !SpecialEvent.GetEventProgress().HasSeenExpiredDialog())) {
            if (AppLimitedTimeEventUtil.IsKingOfTheHillEventByEventId(myEvent.EventId)) {
                return EventEnabledForCurrentUserLevel(myEvent);
            }
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// The icon needs both the event's downloaded data and eligibility. The data check runs first.
    /// </summary>
    public override bool CanShowEventIcon(ILimitedTimeEvent myEvent)
    {
        if (!myEvent.IsValid()) {
            return false;
        }
        
        SpecialWorldEvent    specialEvent   = myEvent as SpecialWorldEvent;
        bool                 hasData        = specialEvent.HasRelevantDataDownloaded();
        return hasData && IsEligibleForEvent(myEvent);
    }
    
    /// <summary>
    /// Participation requires the minimum level, a seen intro dialog, and an unseen expired dialog.
    /// A player who has only seen the intro is therefore already able to participate.
    /// </summary>
    public override bool CanParticipateInEvent(ILimitedTimeEvent myEvent)
    {
        if (!myEvent.IsValid()) {
            return false;
        }
        LimitedTimeEventProgress     progress            = myEvent.GetEventProgress();
        return EventEnabledForCurrentUserLevel(myEvent) && progress.HasSeenIntroDialog() && !progress.HasSeenExpiredDialog();
    }

    /// <summary>
    /// Returns the event only when CanParticipateInEvent accepts it, and null otherwise.
    /// </summary>
    public ILimitedTimeEvent
    ActiveEventWithId(int eventId)
    {
        ILimitedTimeEvent aTimedEvent = LimitedTimeEventListFactory.GetEventById(eventId);
        if (CanParticipateInEvent(aTimedEvent))
        {
            return aTimedEvent;
        }
        return null;
    }

    /// <summary>
    /// Expired events take priority over active ones.
    /// </summary>
    private ILimitedTimeEvent GetActiveEvent()
    {
        // An expired event is chosen only if the player started it and still owes a dialog. That
        // is the complete dialog when the event can be completed, or the expired dialog otherwise.
        foreach (SpecialWorldEvent specialWorldEvent in expiredWithDialogToShowEvents.Values)
        {
            if (specialWorldEvent != null && specialWorldEvent.HasUserStarted())
            {
                LimitedTimeEventProgress    progress        = specialWorldEvent.GetEventProgress();
                bool                        eventComplete   = CanCompleteEvent(specialWorldEvent);
                if ((eventComplete && !progress.HasSeenCompleteDialog()) ||
                    (!eventComplete && !progress.HasSeenExpiredDialog()))
                    {
                    return specialWorldEvent;
                }
            }
        }

        // Failing that, the first active event in enumeration order is returned.
        foreach (ILimitedTimeEvent aTimedEvent in activeEvents.Values)
        {
            return aTimedEvent;
        }

        return null;
    }
    
    /// <summary>
    /// While a King of the Hill event is active, a successful matchmaking call replaces entering
    /// the world. Otherwise the event's world id is handed to the world map controller.
    /// </summary>
    private void EnterSpecialWorld(int eventId)
    {
        if (AppLimitedTimeEventUtil.IsKingOfTheHillEventActive()) {
            if (KingOfTheHillEventManager.Instance.MatchmakeUser()) {
                return;
            }
        }
        
        int WorldId = AppLimitedTimeEventUtil.GetLimitedTimeEventWorldId(eventId);
        Singleton<ApplicationController>.Instance.WorldMapController.OnSpecialEventWorldTapped(WorldId);
    }
    
    private void LeaveSpecialWorld()
    {
        Singleton<ApplicationController>.Instance.WorldMapController.OnLeaveSpecialEventWorldTapped();
    }

    /// <summary>
    /// Repeats forever until Dispose stops the helper. Each pass waits about 0.8 seconds before
    /// refreshing, so the first refresh comes after the first wait.
    /// </summary>
    private IEnumerator UpdateEventCoroutine()
    {
        // One WaitForSeconds instance is created and reused on every pass.
        _waitForSeconds   = new WaitForSeconds(0.8f);
        while (true) {
            yield return _waitForSeconds;
            RefreshEventsAndNoticePeriodically();
        }
    }
    
    /// <summary>
    /// The app constant LimitedTimeEventsEnabled gates the whole pass. When it is off, nothing
    /// below runs, including the HUD update.
    /// </summary>
    private void RefreshEventsAndNoticePeriodically(bool forceUpdate = false)
    {
        if (!GameContextModel<AppConstantsMessage, AppConstants>.Instance.LimitedTimeEventsEnabled) {
            return;
        }
            
        // The order matters. The current event is picked from freshly refreshed lists, and
        // completion is handled before any expiry dialog. The dialog checks run as expired, almost
        // expired, intro, then main. The HUD update comes last so it reflects every change made in
        // this pass.
        RefreshEvents(forceUpdate);
        RefreshActiveEvent();
        HandleCompleteEventsIfNecessary();
        AddEventExpiredDialogIfNecessary();
        AddEventAlmostExpiredDialogIfNecessary();
        AddEventIntroDialogIfNecessary();
        AddEventMainDialogIfNecessary();
        UpdateEventHUD(forceUpdate);
    }
    
    /// <summary>
    /// Keeps the current event id until that event has expired and its expired dialog has been
    /// seen. Then it clears the id and picks again with GetActiveEvent.
    /// </summary>
    private void RefreshActiveEvent()
    {
        ILimitedTimeEvent myEvent = EventWithId(_currentEventId);
        if (myEvent.IsValid()) {      
            LimitedTimeEventProgress progress = myEvent.GetEventProgress();
            if (myEvent.IsExpiredEvent() && progress.HasSeenExpiredDialog()) {
                    _currentEventId = 0;
            }
        }
        
        // Zero means no current event. It is set here either by the clearing above or because no
        // event was chosen earlier.
        if (_currentEventId == 0) {
            myEvent = GetActiveEvent();
            if (myEvent.IsValid()) {
                _currentEventId = myEvent.EventId;
            }
        }

        // Subscribers are notified on every refresh pass while an event is current, not only when
        // the id changes.
        if (_currentEventId != 0) {
            OnLimitedTimeEventChanged(_currentEventId);
        }
    }

    /// <summary>
    /// The intro is due only when no intro or expired dialog has been seen, the event can still be
    /// started and is not expired, its data is downloaded, and the player's level is high enough.
    /// </summary>
    private bool ShouldShowIntroDialog()
    {
        ILimitedTimeEvent myEvent = EventWithId(_currentEventId);
        if (myEvent.IsValid()) {
            SpecialWorldEvent SpecialEvent = myEvent as SpecialWorldEvent;
            LimitedTimeEventProgress progress = myEvent.GetEventProgress();
            if (!progress.HasSeenIntroDialog()             &&
                !progress.HasSeenExpiredDialog()           &&
                SpecialEvent.HasEnoughTimeToStartEventNow()    &&
                SpecialEvent.HasRelevantDataDownloaded()       &&
                !SpecialEvent.IsExpiredEvent()                 &&
                EventEnabledForCurrentUserLevel(SpecialEvent) ) {
                return true;
            }
        }

        return false;
    }
    
    /// <summary>
    /// Looks the current event up again, because ShouldShowIntroDialog returns only a flag.
    /// </summary>
    private void AddEventIntroDialogIfNecessary()
    {
        if (ShouldShowIntroDialog()) {
            ILimitedTimeEvent myEvent = EventWithId(_currentEventId);
            AddNoticeDialogForEvent(myEvent, LimitedTimeEventNoticeType.EventNoticeTypeIntro);
        }
    }
    
    /// <summary>
    /// Walks every active or expired event whose complete dialog is unseen. It finishes its current
    /// task and then offers completion, in that order, so an event whose last task just finished
    /// can be completed in the same pass.
    /// </summary>
    private void HandleCompleteEventsIfNecessary()
    {
        foreach (ILimitedTimeEvent myEvent in LimitedTimeEventListFactory.GetEventsList()) {
            if ((myEvent.IsExpiredEvent() || myEvent.IsActiveEvent())) {
                LimitedTimeEventProgress progress = myEvent.GetEventProgress();
                if (progress.HasSeenCompleteDialog()) {
                    continue;
                }
                HandleTaskCompletedInEvent(myEvent);
                HandleEventCompleted(myEvent);
            }
        }
    }
    
    /// <summary>
    /// The main dialog repeats on a cooldown. It needs a seen intro, no complete or expired dialog,
    /// an unexpired event, and the player outside the special world. A cooldown of zero or less
    /// never shows it.
    /// </summary>
    private bool ShouldShowEventMainDialog()
    {
        ILimitedTimeEvent           myEvent             = EventWithId(_currentEventId);
        if (myEvent.IsValid()) {
            LimitedTimeEventProgress    progress            = myEvent.GetEventProgress();
            SpecialWorldEvent           SpecialEvent        = myEvent as SpecialWorldEvent;
                
            if (progress.HasSeenIntroDialog() && !progress.HasSeenCompleteDialog() && !progress.HasSeenExpiredDialog() && !SpecialEvent.IsExpiredEvent() && !AppLimitedTimeEventUtil.IsInSpecialWorld()) {
                int     lastTimeSeen        = (int)TimeUtils.Now;
                long    eventLastSeenTime   = progress.LastEventDialogSeenTime;
                // The absolute difference means a saved time in the future also counts toward the
                // cooldown. Example: saved time 1000, now 4700 and cooldown 3600 give 3700, which
                // is at least 3600, so the dialog shows.
                long    timeDifference      = (long)Mathf.Abs(lastTimeSeen - eventLastSeenTime);
                int     dialogPopupCooldown = SpecialEvent.DialogPopupCooldown;
                // A saved time of zero means the dialog was never seen, so it shows as soon as the
                // cooldown is positive.
                if (dialogPopupCooldown > 0) {
                    if (eventLastSeenTime == 0 || timeDifference >= dialogPopupCooldown) {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    
    private void AddEventMainDialogIfNecessary()
    {
        ILimitedTimeEvent myEvent = EventWithId(_currentEventId);
        if (myEvent.IsValid() && ShouldShowEventMainDialog()) {
            AddNoticeDialogForEvent(myEvent, LimitedTimeEventNoticeType.EventNoticeTypeMainDialog);
        }
    }
    
    /// <summary>
    /// The almost-expired dialog is for started events that are neither expired nor completed, and
    /// it is shown once per event. King of the Hill and global events never get it.
    /// </summary>
    private bool ShouldShowEventAlmostExpiredDialog()
    {
        ILimitedTimeEvent myEvent = EventWithId(_currentEventId);
        if (myEvent.IsValid()) {
            LimitedTimeEventProgress progress = myEvent.GetEventProgress();
            
            if (progress.HasSeenIntroDialog()    && 
                !progress.HasSeenExpiredDialog() && 
                !progress.HasSeenCompleteDialog() && 
                myEvent.IsAlmostExpiredEvent()   && 
                !progress.HasSeenAlmostExpiredDialog() && 
                !AppLimitedTimeEventUtil.IsKingOfTheHillEventByEventId(_currentEventId) && 
                !AppLimitedTimeEventUtil.IsGlobalEventByEventId(_currentEventId)) {
                return true;
            }
        }

        return false;
    }
    
    private void AddEventAlmostExpiredDialogIfNecessary()
    {
        if (ShouldShowEventAlmostExpiredDialog()) {
            ILimitedTimeEvent myEvent = EventWithId(_currentEventId);
            AddNoticeDialogForEvent(myEvent, LimitedTimeEventNoticeType.EventNoticeTypeAlmostExpired);
        }
    }
    
    /// <summary>
    /// Returns the first expired event whose intro was seen and whose expired dialog is unseen. It
    /// returns null when there is none.
    /// </summary>
    private ILimitedTimeEvent
    EventToShowExpiredDialogFor()
    {
        foreach (ILimitedTimeEvent timedEvent in LimitedTimeEventListFactory.GetEventsList()) {
            if (timedEvent.IsExpiredEvent()) {
                LimitedTimeEventProgress    progress    = timedEvent.GetEventProgress();
                // An expired event that can still be completed and whose complete dialog is unseen
                // is skipped, so completion is handled before expiry.
                if (CanCompleteEvent(timedEvent) && !progress.HasSeenCompleteDialog()) {
                    continue;
                }
                
                if (progress.HasSeenIntroDialog() && !progress.HasSeenExpiredDialog()) {
                    return timedEvent;
                }
            }
        }

        return null;
    }
    
    /// <summary>
    /// Announces the expiry once through OnLimitedTimeEventEnded. It then either shows the expired
    /// dialog or, for King of the Hill, records the expired state directly without a dialog.
    /// </summary>
    private void AddEventExpiredDialogIfNecessary()
    {
        ILimitedTimeEvent myEvent = EventToShowExpiredDialogFor();
        if (myEvent != null) {
            if (!_expiredEvents.Contains(myEvent.EventId)) {
                _expiredEvents.Add(myEvent.EventId);
                OnLimitedTimeEventEnded(myEvent.EventId);
            }
            
            // For King of the Hill, the current king first gets the end-of-timer handling. That
            // leaves the world and completes the task and event if they qualify, before the
            // expired state is stored.
            if (AppLimitedTimeEventUtil.IsKingOfTheHillEventByEventId(myEvent.EventId)) {
                if (KingOfTheHillEventManager.Instance.IsCurrentKing()) {
                    HandleTimerIconViewEndTimeReached(myEvent.EventId);
                }
                
                UpdateEventProgress(myEvent, LimitedTimeEventDialogSeenState.DialogSeenStateExpired);
            } else {
                AddNoticeDialogForEvent(myEvent, LimitedTimeEventNoticeType.EventNoticeTypeExpired);
            }
        }
    }

    /// <summary>
    /// Also stamps the time, which delays completion dialogs in HandleEventCompleted by the event's
    /// offline-success window.
    /// </summary>
    public override void AddConnectionDialogForEvent(ILimitedTimeEvent myEvent)
    {
        AppLimitedTimeEventConnectionDialogViewController.Present(new AppLimitedTimeEventConnectionDialogViewController(myEvent));
        _lastTimeSeenConnectionDialog = (int)TimeUtils.Now;
    }

    /// <summary>
    /// A user change from social sign-in registers a brand new manager with the locator. The new
    /// manager starts its own refresh loop and its own subscriptions.
    /// </summary>
    private void HandleUserChanged()
    {
        LimitedTimeEventManagerLocator.SetManager(new AppLimitedTimeEventManager());
    }
}
}
