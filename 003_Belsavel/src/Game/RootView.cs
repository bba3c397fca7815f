using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game
{
    /// <summary>
    /// Root of a full-screen view (world map, puzzle, HUD) under a ViewManager. One root is current
    /// at a time (see IRootViewExtensions.ReplaceRoot); a root that finishes hiding is dismissed and
    /// destroyed.
    /// </summary>
    public class RootView : MonoBehaviour, IRootView
    {
        private ViewManager _parentViewManager;
        private ViewShowHideHelper _viewShowHideHelper;

        public GameObject GameObject
        {
            get { return gameObject; }
        }

        public ViewManager ParentViewManager
        {
            get
            {
                if (_parentViewManager == null)
                    _parentViewManager = ViewManager.GetParentViewManager(transform);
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
                    _viewShowHideHelper.OnHidden = OnHidden;
                }
                return _viewShowHideHelper;
            }
        }

        private void Awake()
        {
            ShowHideHelper.OnHidden = OnHidden;
        }

        public void SubscribeToViewEvents(IViewEventSubscriber subscriber)
        {
            ShowHideHelper.Subscribe(subscriber);
        }

        public void UnsubscribeToViewEvents(IViewEventSubscriber subscriber)
        {
            ShowHideHelper.Unsubscribe(subscriber);
        }

        private void OnHidden()
        {
            ShowHideHelper.ViewDismiss();
            Destroy(gameObject);
        }
    }
}
