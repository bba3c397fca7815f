/*
 * Controls the lifecycle of the purchase-grant notice dialog. SetNoticeMessage must run before the
 * view is shown, because ShowView configures the view with the config it builds. Present queues
 * ShowView. Each button records whether the currency shop should follow and then hides the dialog.
 * When hiding ends, the shop opens if Continue was chosen, and dismissal removes the queued action
 * and the event subscription.
 */
using Belsavel.DisplayNotice;
using Belsavel.Items;
using Belsavel.UI;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game.DisplayNotice;
using Belsavel.Game.Items;

namespace Belsavel.Game
{
    public class GrantsItemForIapNoticeViewController : INoticeViewController, IViewEventSubscriber, IViewHideEndSubscriber, IViewDismissSubscriber
    {
        private string _dialogPrefabName = "GrantsItemForIAPNoticeDialog";

        private Dialog _dialog;
        /// <summary>
        /// Read in OnViewHideEnd; both buttons set it just before hiding.
        /// </summary>
        private bool _shouldShowCurrencyShopOnHide = false;
        private GrantsItemForIapNoticeConfig _config;

        public void Present(ViewPresentation type)
        {
            ViewPresentationManager.Instance.Push(ShowView, type);
        }

        /// <summary>
        /// Messages of any other type are ignored and leave the previous config in place. The
        /// display item is looked up by id through ItemFactory.
        /// </summary>
        public void SetNoticeMessage(INoticeMessage noticeMessage)
        {
            var message = noticeMessage as GrantsItemForIapNoticeMessage;
            if (message != null)
            {
                _config = new GrantsItemForIapNoticeConfig
                {
                    controller = this,
                    headerText = message.headerText,
                    bodyText = message.bodyText,
                    displayItem = ItemFactory.LoadById<IAppItem>(message.displayItemId),
                    showBothEnergyAndBoost = message.showBothEnergyAndBoost,
                };
            }
        }

        void ShowView()
        {
            Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

            ViewManagerRegistry.MainViewManager.Create<Dialog>(_dialogPrefabName, (dialog) => {
                _dialog = dialog;
                var view = dialog.gameObject.GetComponent<GrantsItemForIapNoticeView>();
                view.Configure(_config);

                dialog.SubscribeToViewEvents(this);
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                dialog.Show();
            });
        }

        public void OnViewDismiss(GameObject view)
        {
            if (ViewPresentationManager.Instance != null)
            {
                ViewPresentationManager.Instance.Remove(ShowView);
            }

            _dialog.UnsubscribeToViewEvents(this);
        }

        /// <summary>
        /// The shop is presented only after the notice has finished hiding, and only when the
        /// Continue button caused the hide.
        /// </summary>
        public void OnViewHideEnd(GameObject view)
        {
            if (_shouldShowCurrencyShopOnHide)
            {
                CurrencyShopViewController.Present(new CurrencyShopViewController
                {
                    dialogPrefabName = "GemStoreDialog",
                    normalItemViewPrefabName = "CurrencyItemView",
                    membershipItemViewPrefabName = "VIPCardNPView"
                }, ViewPresentation.Immediate);
            }
        }

        public void OnContinueButtonPressed()
        {
            // The flag is set before Hide so it is already in place when the hide-end event
            // arrives.
            _shouldShowCurrencyShopOnHide = true;
            _dialog.Hide();
        }

        public void OnCloseButtonPressed()
        {
            _shouldShowCurrencyShopOnHide = false;
            _dialog.Hide();
        }
    }
}
