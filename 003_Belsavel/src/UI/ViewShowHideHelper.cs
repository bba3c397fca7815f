/*
 * Drives a view through hidden, showing, idle and hiding states. DoShowView and DoHideView enter
 * the transition state and broadcast a begin event. They then either finish at once or hand a
 * completion callback to the view's show/hide delegate. ShowComplete and HideComplete act only
 * while the matching transition state still holds, so a completion arriving after the opposite
 * transition began is ignored. OnHidden runs once hiding ends.
 */
using System;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// Runs a view's show and hide, through an IViewShowHideDelegate on the same object when there
    /// is one (otherwise at once), and tells subscribers when each begins and ends.
    /// </summary>
    [DisallowMultipleComponent]
    public class ViewShowHideHelper : MonoBehaviour
    {
        public enum ViewState
        {
            ViewStateHidden,
            ViewStateShowing,
            ViewStateIdle,
            ViewStateHiding,
        }

        private readonly ViewEventSubscriptionManager _subscriptions = new ViewEventSubscriptionManager();
        private ViewState _state = ViewState.ViewStateHidden;

        /// <summary>
        /// Run after the hide-end subscribers; owners (Dialog, Popup...) dismiss the view here.
        /// </summary>
        internal Action OnHidden;

        public ViewState CurrentState
        {
            get { return _state; }
        }

        public void Subscribe(IViewEventSubscriber subscriber)
        {
            _subscriptions.Subscribe(subscriber);
        }

        public void Unsubscribe(IViewEventSubscriber subscriber)
        {
            _subscriptions.Unsubscribe(subscriber);
        }

        public void DoShowView()
        {
            // Shows while showing or shown are ignored; a show during hiding starts a new show
            // from that point.
            if (_state == ViewState.ViewStateShowing || _state == ViewState.ViewStateIdle)
            {
                return;
            }

            // Activated before the begin subscribers run and before the delegate starts its show.
            gameObject.SetActive(true);
            _state = ViewState.ViewStateShowing;
            _subscriptions.BroadcastEvent<IViewShowBeginSubscriber>(gameObject);

            var showHideDelegate = GetComponent<IViewShowHideDelegate>();
            if (showHideDelegate == null)
            {
                ShowComplete();
                return;
            }
            // The callback is set before Begin, so a delegate that finishes at once still reaches
            // ShowComplete.
            showHideDelegate.OnViewDelegateShowComplete = ShowComplete;
            showHideDelegate.BeginViewDelegateShow();
        }

        public void DoHideView()
        {
            // Hides while hidden or already hiding are ignored.
            if (_state == ViewState.ViewStateHidden || _state == ViewState.ViewStateHiding)
            {
                return;
            }

            _state = ViewState.ViewStateHiding;
            _subscriptions.BroadcastEvent<IViewHideBeginSubscriber>(gameObject);

            var withoutAnimation = GetComponent<DialogHideWithoutAnimation>();
            if (withoutAnimation != null && withoutAnimation.destructionDelay > 0f)
            {
                // The delay replaces the delegate entirely. The this != null check, Unity's
                // destroyed-object test, skips completion if the component was destroyed during
                // the wait.
                CoroutineHelper.DoAfterDelay(withoutAnimation.destructionDelay, finished =>
                {
                    if (this != null)
                    {
                        HideComplete();
                    }
                });
                return;
            }

            var showHideDelegate = GetComponent<IViewShowHideDelegate>();
            // Completes at once when there is no delegate, when a DialogHideWithoutAnimation
            // without a positive delay is present, or when the object is inactive.
            if (showHideDelegate == null || withoutAnimation != null || !gameObject.activeInHierarchy)
            {
                HideComplete();
                return;
            }
            showHideDelegate.OnViewDelegateHideComplete = HideComplete;
            showHideDelegate.BeginViewDelegateHide();
        }

        /// <summary>
        /// Tells subscribers the view is done with for good.
        /// </summary>
        public void ViewDismiss()
        {
            _subscriptions.BroadcastEvent<IViewDismissSubscriber>(gameObject);
        }

        private void ShowComplete()
        {
            // Ignores a late show completion, for example one that arrives after a hide has begun.
            if (_state != ViewState.ViewStateShowing)
            {
                return;
            }

            _state = ViewState.ViewStateIdle;
            _subscriptions.BroadcastEvent<IViewShowEndSubscriber>(gameObject);
        }

        private void HideComplete()
        {
            if (_state != ViewState.ViewStateHiding)
            {
                return;
            }

            _state = ViewState.ViewStateHidden;
            _subscriptions.BroadcastEvent<IViewHideEndSubscriber>(gameObject);
            // OnHidden runs only after every hide-end subscriber has been told.
            if (OnHidden != null)
            {
                OnHidden();
            }
        }
    }
}
