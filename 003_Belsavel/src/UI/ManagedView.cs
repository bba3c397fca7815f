using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// A view created through a ViewManager and shown/hidden by its ViewShowHideHelper. Once hidden it
    /// is dismissed and destroyed, or, when Reusable, handed back to its ViewManager under its object name.
    /// </summary>
    public abstract class ManagedView : MonoBehaviour
    {
        private ViewShowHideHelper _helper;

        protected virtual bool Reusable => false;

        protected ViewShowHideHelper Helper
        {
            get
            {
                if (_helper == null)
                {
                    _helper = gameObject.GetOrAddComponent<ViewShowHideHelper>();
                    _helper.OnHidden = OnHidden;
                }
                return _helper;
            }
        }

        protected virtual void Awake()
        {
            Helper.OnHidden = OnHidden;
        }

        public void Show()
        {
            Helper.DoShowView();
        }

        public void Hide()
        {
            Helper.DoHideView();
        }

        public void SubscribeToViewEvents(IViewEventSubscriber subscriber)
        {
            Helper.Subscribe(subscriber);
        }

        public void UnsubscribeToViewEvents(IViewEventSubscriber subscriber)
        {
            Helper.Unsubscribe(subscriber);
        }

        protected virtual void OnHidden()
        {
            Helper.ViewDismiss();
            var manager = Reusable ? ViewManager.GetParentViewManager(transform) : null;
            if (manager != null)
            {
                manager.StoreForReuse(gameObject, gameObject.name);
            }
            else
            {
                Destroy(gameObject);
            }
        }
    }
}
