/*
 * A root view that is recycled instead of destroyed: when its hide finishes, it dismisses itself
 * and hands its GameObject to the parent ViewManager's reuse store under the object's name. It
 * subscribes itself to its own ViewShowHideHelper in Awake and unsubscribes in OnDestroy, adding
 * the helper to the object if it is missing. The parent ViewManager is looked up from the
 * transform on first use and cached.
 */
using System;
using Belsavel.Core;

namespace Belsavel.UI
{
    using UnityEngine;

    public class ReusableRootView : MonoBehaviour, IRootView, IViewEventSubscriber, IViewHideEndSubscriber
    {
        #region Private Fields
        private ViewManager _parentViewManager;
        private ViewShowHideHelper _viewShowHideHelper;
        #endregion

        #region Properties
        public GameObject GameObject
        {
            get
            {
                return gameObject;
            }
        }

        public ViewManager ParentViewManager
        {
            get
            {
                if (_parentViewManager == null)
                {
                    // Cached after the first lookup, so a later move under another manager is not
                    // picked up.
                    _parentViewManager = ViewManager.GetParentViewManager(transform);
                }

                return _parentViewManager;
            }
        }

        public ViewShowHideHelper ShowHideHelper
        {
            get
            {
                if (_viewShowHideHelper == null)
                {
                    _viewShowHideHelper = gameObject.GetOrAddComponent<ViewShowHideHelper>();
                }

                return _viewShowHideHelper;
            }
        }
        #endregion

        #region UnityLifecycle
        private void Awake()
        {
            SubscribeToViewEvents(this);
        }

        private void OnDestroy()
        {
            UnsubscribeToViewEvents(this);
        }

        #endregion

        #region Public Methods
        public void MoveAboveRoot(GameObject viewToMove)
        {
            ParentViewManager.MoveAboveView(viewToMove, gameObject);
        }
        #endregion

        #region IViewHideEndSubscriber implementation

        public void OnViewHideEnd(GameObject view)
        {
            // The view is dismissed before it is stored for reuse, and it is keyed by its
            // GameObject name.
            ShowHideHelper.ViewDismiss();
            ParentViewManager.StoreForReuse(view, view.name);
        }

        #endregion

        #region Event Subscription
        public void SubscribeToViewEvents(IViewEventSubscriber subscriber)
        {
            ShowHideHelper.Subscribe(subscriber);
        }

        public void UnsubscribeToViewEvents(IViewEventSubscriber subscriber)
        {
            ShowHideHelper.Unsubscribe(subscriber);
        }
        #endregion
    }
}
