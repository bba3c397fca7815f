using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.DisplayNotice.UI;
using Belsavel.QuestActions;

namespace Belsavel.DisplayNotice
{
    /// <summary>
    /// Shows an item notice dialog when its turn comes in the queue; the dialog's button runs the
    /// notice's main action and closes it.
    /// </summary>
    public class DynamicItemNoticeViewController : INoticeViewController, IViewEventSubscriber, IViewDismissSubscriber
    {
        DynamicItemNoticeMessage _notice;
        Dialog _dialog;

        public void SetNoticeMessage(INoticeMessage inputMessage)
        {
            _notice = inputMessage as DynamicItemNoticeMessage;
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
            ViewManagerRegistry.MainViewManager.Create<Dialog>("DynamicItemNoticeDialog", delegate (Dialog dialog)
            {
                if (dialog == null)
                {
                    MainCanvasSnapshotter.ResumeAndHide();
                    return;
                }

                _dialog = dialog;
                _dialog.GetComponent<DynamicItemNoticeView>().Configure(new DynamicItemNoticeViewConfig() { controller = this, message = _notice });
                _dialog.SubscribeToViewEvents(this);
                _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                _dialog.Show();
            });
        }

        public void PerformNoticeAction()
        {
            if (_notice != null && !string.IsNullOrEmpty(_notice.mainAction))
            {
                QuestActionManager.Instance.PerformAction(_notice.mainAction);
            }
            if (_dialog != null)
            {
                _dialog.Hide();
            }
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
