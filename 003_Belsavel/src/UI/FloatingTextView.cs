using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// A short-lived text (and optional image) over the game. Once shown it stays for
    /// _displaySeconds and then asks its controller to dismiss it. A controller that subscribes to
    /// view events is told about this view's events while it is configured.
    /// </summary>
    public class FloatingTextView : MonoBehaviour, IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
    {
        [SerializeField, Optional]
        private FontController _label;

        [SerializeField, Optional]
        private Image _image;

        [SerializeField]
        private float _displaySeconds = 1.5f;

        private IFloatingTextViewController _controller;

        private ViewShowHideHelper Helper
        {
            get { return gameObject.GetOrAddComponent<ViewShowHideHelper>(); }
        }

        public void Configure(IFloatingTextViewController controller)
        {
            if (_controller != controller)
            {
                Release();
            }
            _controller = controller;

            if (_label == null)
            {
                _label = GetComponentInChildren<FontController>();
            }
            if (_label != null)
            {
                _label.SetTextIfStringNotNull(controller.Text);
            }
            if (_image != null && !string.IsNullOrEmpty(controller.Image))
            {
                _image.AsyncLoadSprite(controller.Image);
            }

            Helper.Unsubscribe(this);
            Helper.Subscribe(this);
            var subscriber = controller as IViewEventSubscriber;
            if (subscriber != null)
            {
                Helper.Unsubscribe(subscriber);
                Helper.Subscribe(subscriber);
            }
        }

        public void OnViewShowEnd(GameObject view)
        {
            StopAllCoroutines();
            StartCoroutine(DismissAfterDelay(_controller));
        }

        public void OnViewDismiss(GameObject view)
        {
            StopAllCoroutines();
            Release();
        }

        private IEnumerator DismissAfterDelay(IFloatingTextViewController controller)
        {
            yield return new WaitForSeconds(_displaySeconds);
            if (controller != null && controller == _controller)
            {
                controller.DismissFloatingText();
            }
        }

        // Called after dismiss subscribers ran, so the controller still hears this dismissal.
        private void Release()
        {
            var subscriber = _controller as IViewEventSubscriber;
            _controller = null;
            if (subscriber != null)
            {
                Helper.Unsubscribe(subscriber);
            }
            Helper.Unsubscribe(this);
        }
    }
}
