/*
 * Connects a view to the Android back button: it subscribes OnBackButtonPressed to
 * AndroidBackButtonManager's AndroidBackButtonPressedStack event and runs a pluggable
 * IAndroidBackButtonCallback on each accepted press. When a ViewShowHideHelper sits on the same
 * object, the subscription follows the view's lifecycle: it starts at show-begin and ends at
 * dismiss, and a press that arrives before show-end is held and replayed once the show completes.
 * Without a helper, the subscription lasts from Awake to OnDestroy. Every press passes through
 * DebounceManager first, so a press that comes before the debounce delay has elapsed is dropped.
 */
using Belsavel.Core;
using Belsavel.InputHandling;

namespace Belsavel.UI
{
    using UnityEngine;

    public class AndroidBackButtonCallbackBehaviour : MonoBehaviour, IViewEventSubscriber, IViewShowBeginSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
    {
        private IAndroidBackButtonCallback _callback;

        private bool _delayedClose = false;
        private bool _canPress = false;

        void IViewShowBeginSubscriber.OnViewShowBegin(GameObject view)
        {
            // Each showing starts fresh, and presses are deferred until OnViewShowEnd sets
            // _canPress.
            _delayedClose = false;
            _canPress = false;

            SubscribeToAndroidBackButtonManager();
        }

        void IViewShowEndSubscriber.OnViewShowEnd(GameObject view)
        {
            _canPress = true;

            // A press that came in while the view was still showing is acted on now that the show
            // has finished.
            if (_delayedClose)
            {
                OnBackButtonPressed();
            }
        }

        void IViewDismissSubscriber.OnViewDismiss(GameObject view)
        {
            UnsubscribeToAndroidBackButtonManager();
        }

        #region Properties
        public IAndroidBackButtonCallback Callback
        {
            get
            {
                // With no callback assigned, a no-op is created so Invoke never runs on null.
                if (_callback == null)
                {
                    _callback = new AndroidBackButtonCallbackNoOp();
                    _callback.Parent = this;
                }

                return _callback;
            }
            set
            {
                _callback = value;
                // Parent lets callbacks, such as the hide callback, reach components on this
                // object.
                _callback.Parent = this;
            }
        }
        #endregion

        #region UnityLifecycle
        private void Awake()
        {
            var helper = GetComponent<ViewShowHideHelper>();

            if (helper != null)
            {
                SubscribeToViewEvents(helper);
            }
            else
            {
                // With no helper there are no show events, so presses are allowed immediately.
                _canPress = true;
                SubscribeToAndroidBackButtonManager();
            }
        }

        private void OnDestroy()
        {
            var helper = GetComponent<ViewShowHideHelper>();

            if (helper != null)
            {
                UnsubscribeToViewEvents(helper);
            }
            else
            {
                UnsubscribeToAndroidBackButtonManager();
            }
        }
        #endregion

        #region EventHandlers
        private void OnBackButtonPressed()
        {
            if (!DebounceManager.Instance.HasDelayElapsed())
            {
                return;
            }

            // The debounce check comes first, and the press is recorded with TouchUp even when it
            // is only deferred.
            DebounceManager.Instance.TouchUp();

            if (_canPress)
            {
                Callback.Invoke();
            }
            else
            {
                _delayedClose = true;
            }

        }
        #endregion

        #region EventSubscription
        private void SubscribeToViewEvents(ViewShowHideHelper helper)
        {
            if (helper != null)
            {
                helper.Subscribe(this);
            }
        }

        private void UnsubscribeToViewEvents(ViewShowHideHelper helper)
        {
            if (helper != null)
            {
                helper.Unsubscribe(this);
            }
        }

        private void SubscribeToAndroidBackButtonManager()
        {
            if (AndroidBackButtonManager.Instance != null)
            {
                AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack += OnBackButtonPressed;
            }
        }

        private void UnsubscribeToAndroidBackButtonManager()
        {
            if (AndroidBackButtonManager.Instance != null)
            {
                AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack -= OnBackButtonPressed;
            }
        }
        #endregion
    }
}
