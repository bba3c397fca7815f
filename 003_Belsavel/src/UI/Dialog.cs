using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// A modal view created through a ViewManager. Once hidden it is dismissed and destroyed.
    /// </summary>
    public class Dialog : MonoBehaviour, IDialog
    {
        private ViewShowHideHelper _helper;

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

        public ViewShowHideHelper.ViewState DialogViewState()
        {
            return Helper.CurrentState;
        }

        /// <summary>
        /// Runs once the hide has finished: the view is dismissed and destroyed.
        /// </summary>
        protected virtual void OnHidden()
        {
            Helper.ViewDismiss();
            Destroy(gameObject);
        }
    }
}
