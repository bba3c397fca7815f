/*
 * Tracks a set of views and reports done once every one of them has been dismissed. When the
 * action starts it subscribes to each ViewShowHideHelper found through the loaded game object info
 * and keeps them in a list. Each dismiss callback unsubscribes that helper and removes it, and the
 * exit flag is set once the list is empty. LoadFromMessage must run before OnActionStarted,
 * because starting reads the object info it builds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Tutorials.Actions
{
    /// <summary>
    /// Waits until all of the dependent views are dismissed.
    /// </summary>
    public class TutorialActionWaitOnViewDismiss : TutorialAction, IViewEventSubscriber, IViewDismissSubscriber
    {
        private TutorialActionGameObjectInfo _gameObjectInfo;
        private bool _viewsDismissed;
        
        private List<ViewShowHideHelper> _subscribedViews; 
        
        public TutorialActionWaitOnViewDismiss()
        {
        }

        public override void OnActionStarted()
        {
            _viewsDismissed = false;
            _subscribedViews = new List<ViewShowHideHelper>();

            // Entries come back as Component, so each is cast with "as"; any that is not a helper
            // is skipped and never counted.
            List<Component> viewComponents = _gameObjectInfo.GetComponentList<ViewShowHideHelper>();
            foreach (Component viewComponent in viewComponents)
            {
                ViewShowHideHelper view = viewComponent as ViewShowHideHelper;
                if (view == null)
                {
                    continue;
                }
                
                view.Subscribe(this);
                _subscribedViews.Add(view);
            }

            // With no helpers found, the list is already empty, so the action is finished at once.
            UpdateActionStatus();
        }

        public override void OnActionEnded()
        {
            // Detaches from views not yet dismissed so they stop calling back after the action
            // ends.
            for (int i = 0; i < _subscribedViews.Count; ++i)
            {
                _subscribedViews[i].Unsubscribe(this);
            }

            _subscribedViews.Clear();
            _subscribedViews = null;
        }

        public override bool IsExitConditionMet()
        {
            return _viewsDismissed;
        }

        public override void LoadFromMessage(TutorialActionMessage message)
        {
            _gameObjectInfo = new TutorialActionGameObjectInfo(message);
            base.LoadFromMessage(message);
        }

        public void OnViewDismiss(GameObject view)
        {
            ViewShowHideHelper helper = view.GetComponent<ViewShowHideHelper>();
            if (helper != null)
            {
                helper.Unsubscribe(this);
                // Remove returns false for a helper that was not in the list, so an unexpected
                // view leaves the count unchanged.
                _subscribedViews.Remove(helper);
            }

            UpdateActionStatus();
        }

        private void UpdateActionStatus()
        {
            // The flag is reset only in OnActionStarted, so once the list empties the action stays
            // finished.
            if (_subscribedViews.IsEmpty())
            {
                _viewsDismissed = true;
            }
        }
    }
}
