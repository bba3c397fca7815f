/*
 * Gets or adds a ViewShowHideHelper on its own GameObject in Awake and subscribes to it. When a
 * view finishes showing it calls MainCanvasSnapshotter.PauseAndDisplay, and when a view begins
 * hiding it calls ResumeAndHide.
 */
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;

namespace Belsavel.CameraTools
{
    public class PauseCameraWhenShowingView : MonoBehaviour, IViewEventSubscriber, IViewShowEndSubscriber, IViewHideBeginSubscriber
    {
        private ViewShowHideHelper _viewShowHideHelper;

        private void Awake()
        {
            _viewShowHideHelper = gameObject.GetOrAddComponent<ViewShowHideHelper>();
            _viewShowHideHelper.Subscribe(this);
        }

        #region IViewEventSubscriber

        public void OnViewShowEnd(GameObject view)
        {
            MainCanvasSnapshotter.PauseAndDisplay();
        }

        public void OnViewHideBegin(GameObject view)
        {
            MainCanvasSnapshotter.ResumeAndHide();
        }

        #endregion

        private void OnDestroy()
        {
            // Pairs with the Subscribe in Awake so the helper stops calling into this component
            // once it is destroyed.
            _viewShowHideHelper.Unsubscribe(this);
        }
    }
}
