/*
 * Drives the daily bonus dialog from the notice message to the collect button. SetNoticeMessage
 * stores the message and tells the handler from DailyBonusHandlerFactory. Present queues ShowView
 * with the ViewPresentationManager, and ShowView builds the dialog and configures its view with
 * this controller and the message. When the dialog starts to show, the day-cell collection
 * refreshes and calls back into MakeViewController and ConfigureViewController for each day. The
 * view's button calls CollectBonus, which hands the decision to the handler. Dismissal clears the
 * cells, removes the queued ShowView and drops the message.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.DailyBonus
{
    public class DailyBonusNoticeViewController : DisplayNotice.INoticeViewController, IViewControllerCollectionDelegate<DailyBonusDayCellViewController>, IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
    {
        DisplayNotice.DailyBonusNoticeMessage _notice;
        DailyBonusNoticeView _view;
        Dialog _dialog;
        ViewControllerCollection<DailyBonusDayCellViewController> _dayCellViewControllerCollection;

        public DailyBonusNoticeViewController()
        {
            _dayCellViewControllerCollection = new ViewControllerCollection<DailyBonusDayCellViewController>(this);
        }

        #region INoticeViewController
        public void SetNoticeMessage(DisplayNotice.INoticeMessage inputMessage)
        {
            // The cast gives null for any other message type, and later reads of _notice rely on a
            // daily bonus message having been passed.
            _notice = inputMessage as DisplayNotice.DailyBonusNoticeMessage;

            DailyBonusHandlerFactory.GetHandler().OnDailyBonusNoticeSet(_notice);
        }

        public void Present(ViewPresentation type)
        {
            Singleton<ViewPresentationManager>.Instance.Push(ShowView, type);
        }
        #endregion

        void ShowView()
        {
            Belsavel.UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

            ViewManagerRegistry.MainViewManager.Create<Dialog>("DailyBonusDialog", delegate (Dialog dialog)
            {
                _dialog = dialog;

                DailyBonusNoticeView viewScript = _dialog.GetComponent<DailyBonusNoticeView>();
                viewScript.Configure(new DailyBonusNoticeViewConfig() { controller = this, message = _notice });

                // The view is stored before Show because cell creation in MakeViewController reads
                // _view.DaysContainer.
                _view = viewScript;

                _dialog.SubscribeToViewEvents(this);

                _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                _dialog.Show();
            });
        }

        #region IViewShowBeginSubscriber & IViewDismissSubscriber
        public void OnViewShowBegin(GameObject view)
        {
            _dayCellViewControllerCollection.Refresh();
        }

        public void OnViewDismiss(GameObject view)
        {
            _dayCellViewControllerCollection.Clear();

            // The manager may already be gone during teardown, hence the null check. Nulling
            // _notice afterwards makes GetBonusAmount return 0 from then on.
            if (Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }
            _notice = null;
            view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
        }
        #endregion

        #region IViewControllerCollectionDelegate
        public DailyBonusDayCellViewController MakeViewController(int index)
        {
            // Day numbers are one-based, so index 0 becomes day 1 with dailyBonusArray[0]. The
            // array is indexed directly, so it must hold an entry for every index the collection
            // asks for, up to PoolCount. Each cell also receives dailyBonusCount as its current
            // day number.
            DailyBonusDayCellViewController viewController = new DailyBonusDayCellViewController(_view.DaysContainer,
                                                                                                 "DailyBonusDayCell", // NOTE: This MUST match the name of the AssetBundle
                                                                                                 _notice.dailyBonusCount,
                                                                                                 index + 1,
                                                                                                 _notice.dailyBonusArray[index]);

            return viewController;
        }

        public void ConfigureViewController(DailyBonusDayCellViewController viewController, int index)
        {
            // Reused cells get the same three values as in MakeViewController, so a refresh brings
            // them up to date with the current message.
            viewController.currentDayNumber = _notice.dailyBonusCount;
            viewController.dayNumber = index + 1;
            viewController.bonusAmount = _notice.dailyBonusArray[index];
        }

        public int PoolCount
        {
            get
            {
                // The cell pool size comes from a shared constant, not from the length of
                // dailyBonusArray.
                return AppConstants.SharedConstants.Instance.MaxDailyBonusCount;
            }
        }
        #endregion

        #region Interface
        public DailyBonusNoticeView GetView()
        {
            return _view;
        }

        public int GetBonusAmount()
        {
            if (_notice != null)
            {
                return _notice.bonusAmount;
            }

            return 0;
        }

        public void CollectBonus()
        {
            // The handler decides what collecting does; NullDailyBonusHandler only calls
            // DismissDialog here.
            DailyBonusHandlerFactory.GetHandler().OnDailyBonusCollected(this);
        }

        public void DismissDialog()
        {
            if (_dialog != null)
            {
                _dialog.Hide();
            }
        }
        #endregion
    }
}
