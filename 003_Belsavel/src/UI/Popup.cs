using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// A non-modal view (tooltip, banner, flying object) created through a ViewManager. Once hidden
    /// it is dismissed and destroyed.
    /// </summary>
    public class Popup : MonoBehaviour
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
            Destroy(gameObject);
        }
    }
}
