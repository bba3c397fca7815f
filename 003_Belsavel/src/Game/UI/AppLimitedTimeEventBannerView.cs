/*
 * Shows a HUD banner with an event timer only while the player is in the special world. Start
 * subscribes to the manager's static update and change events and refreshes once. OnDestroy
 * unsubscribes. Each handler compares the incoming state or id with its cached value and refreshes
 * only on a difference. OnUpdate shows or hides the banner and points the timer at the active
 * event. Tapping the banner opens the event's main dialog immediately.
 */
using Belsavel.Core.Data;
using Belsavel.Core.Utility;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.UI;
using Belsavel.LimitedTimeEvents;

using UnityEngine;

namespace Belsavel.Game.UI
{
    public class AppLimitedTimeEventBannerView : MonoBehaviour
    {
        [SerializeField]
        private AppLimitedTimeEventTimerView _timerView;
        private LimitedTimeEventHUDState     _currentState;
        private int                          _currentEventId;

        public void Start()
        {
            // These events are static, so the subscription outlives this object unless OnDestroy
            // removes it. Deactivating the object does not unsubscribe, so it can still be
            // reactivated by later events.
            AppLimitedTimeEventManager.OnLimitedTimeEventUpdated += EventUpdated;
            AppLimitedTimeEventManager.OnLimitedTimeEventChanged += EventChanged;

            OnUpdate();
        }

        public void OnDestroy()
        {
            AppLimitedTimeEventManager.OnLimitedTimeEventUpdated -= EventUpdated;
            AppLimitedTimeEventManager.OnLimitedTimeEventChanged -= EventChanged;

        }

        private void EventUpdated(bool forceUpdate, LimitedTimeEventHUDState showState)
        {
            // forceUpdate refreshes even when the HUD state has not changed.
            if (_currentState != showState || forceUpdate)
            {
                _currentState = showState;
                OnUpdate();
            }
        }

        private void EventChanged(int eventId)
        {
            // _currentEventId starts at 0, so a first change to id 0 does not refresh.
            if (_currentEventId != eventId)
            {
                _currentEventId = eventId;
                OnUpdate();
            }
        }

        private void OnUpdate()
        {
            bool inSpecialWorld = ApplicationController.Instance.WorldMapController.IsInSpecialWorld();

            // The banner deactivates itself when not in the special world.
            base.gameObject.SetActive(inSpecialWorld);

            var activeEvent = Belsavel.LimitedTimeEvents.LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;

            // The timer is configured only when the banner is visible and a special-world event is
            // active.
            if (inSpecialWorld && activeEvent != null)
            {
                _timerView.Configure(activeEvent);
            }
        }

        public void HUDInfoTapped()
        {
            var myEvent = Belsavel.LimitedTimeEvents.LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;

            if (myEvent != null)
            {
                AppLimitedTimeEventDialogViewController controller = new AppLimitedTimeEventDialogViewController(myEvent, Belsavel.LimitedTimeEvents.LimitedTimeEventNoticeType.EventNoticeTypeMainDialog);
                // Presented with Immediate, unlike the completion dialog, which is queued in the
                // background.
                AppLimitedTimeEventDialogViewController.Present(controller, ViewPresentation.Immediate);
            }
        }
    }
}
