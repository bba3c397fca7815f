using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// A view that, once hidden, is dismissed and handed back to its ViewManager for reuse under
    /// its object name (the prefab name it was managed under).
    /// </summary>
    public class ReusableView : MonoBehaviour
    {
        private ViewShowHideHelper _helper;

        private ViewShowHideHelper Helper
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

        private void Awake()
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

        private void OnHidden()
        {
            Helper.ViewDismiss();
            var manager = ViewManager.GetParentViewManager(transform);
            if (manager != null)
                manager.StoreForReuse(gameObject, gameObject.name);
            else
                Destroy(gameObject);
        }
    }
}
