using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.DisplayNotice.UI;
using Belsavel.QuestActions;

namespace Belsavel.DisplayNotice
{
    /// <summary>
    /// Shows a notice the player must act on (for example an update). The button opens the notice's
    /// url, or runs its action when it has none; the dialog stays up while a url is being opened.
    /// </summary>
    public class MandatoryNoticeViewController : INoticeViewController, IViewEventSubscriber, IViewDismissSubscriber
    {
        MandatoryNoticeMessage _notice;
        Dialog _dialog;

        public void SetNoticeMessage(INoticeMessage inputMessage)
        {
            _notice = inputMessage as MandatoryNoticeMessage;
        }

        public void Present(ViewPresentation type)
        {
            Singleton<ViewPresentationManager>.Instance.Push(ShowView, type);
        }

        void ShowView()
        {
            if (_notice == null)
            {
                return;
            }

            MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>("MandatoryNoticeDialog", delegate (Dialog dialog)
            {
                if (dialog == null)
                {
                    MainCanvasSnapshotter.ResumeAndHide();
                    return;
                }

                _dialog = dialog;
                var view = _dialog.GetComponent<IConfigurable<MandatoryNoticeViewConfig>>();
                if (view != null)
                {
                    view.Configure(new MandatoryNoticeViewConfig() { controller = this, message = _notice });
                }
                _dialog.SubscribeToViewEvents(this);
                if (!_notice.hideCloseButton)
                {
                    _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                }
                _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                _dialog.Show();
            });
        }

        public void PerformNoticeAction()
        {
            if (_notice == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(_notice.url))
            {
                Application.OpenURL(_notice.url);
                return;
            }
            if (_notice.DisplayNotice != null && !string.IsNullOrEmpty(_notice.DisplayNotice.action))
            {
                QuestActionManager.Instance.PerformAction(_notice.DisplayNotice.action);
            }
            _dialog.Hide();
        }

        public void OnViewDismiss(GameObject view)
        {
            if (Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }
            _notice = null;
            _dialog.UnsubscribeToViewEvents(this);
        }
    }
}
