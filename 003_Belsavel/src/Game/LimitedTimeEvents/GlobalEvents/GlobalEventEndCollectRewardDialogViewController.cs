/*
 * Shows an end-of-event notice that either lets the player collect rewards or just acknowledge
 * with OK. SetNoticeMessage builds the view config from the notice message, converting rewards to
 * AppItemReward and storing texts, image name and a back-reference to the controller. Present
 * queues ShowView, which creates the dialog and hands it that config, so SetNoticeMessage must run
 * first. Both buttons route through the controller, which hides the dialog; the collect path logs
 * a reward string first.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Game.Rewards;
using Belsavel.Unity;
using Belsavel.UI;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.Rewards;
using Belsavel.DisplayNotice;
using Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public class GlobalEventEndCollectRewardDialogView : MonoBehaviour,
    IConfigurable<GlobalEventEndCollectRewardDialogViewConfig>
    {
        [SerializeField]
        private FontController _headerText;
        [SerializeField]
        private FontController _bodyText;
        [SerializeField]
        private GameObject _rewardContainer;
        [SerializeField]
        private GameObject[] _rewardViews;
        [SerializeField]
        private GameObject[] _plusSignViews;
        [SerializeField]
        private Image[] _rewardItemImages;
        [SerializeField]
        private FontController[] _rewardItemQuantityLabels;
        [SerializeField]
        private GameObject _collectButton;
        [SerializeField]
        private GameObject _okButton;
        [SerializeField]
        private Image _eventEndImage;

        // Local copy of config stored on configure, this is used by the logging strings
        private GlobalEventEndCollectRewardDialogViewConfig _config;

        /// <summary>
        /// Null or empty header and body texts leave the prefab's text in place.
        /// </summary>
        public void Configure(GlobalEventEndCollectRewardDialogViewConfig config)
        {
            _config = config;

            if (config.headerText != null && config.headerText.Length > 0)
            {
                _headerText.text = config.headerText;
            }

            if (config.bodyText != null && config.bodyText.Length > 0)
            {
                _bodyText.text = config.bodyText;
            }

            // Non-empty rewards show the reward row and Collect; otherwise the row is hidden and
            // only OK is offered.
            if (config.rewards != null && config.rewards.Count > 0)
            {
                _rewardContainer.SetActive(true);
                _collectButton.SetActive(true);
                _okButton.SetActive(false);
                AppItemRewardViewUtil.SetupRewardViews(config.rewards, _rewardViews, _plusSignViews, _rewardItemImages, _rewardItemQuantityLabels);
            }
            else
            {
                _rewardContainer.SetActive(false);
                _collectButton.SetActive(false);
                _okButton.SetActive(true);
            }

            if (_eventEndImage != null)
            {
                _eventEndImage.AsyncLoadSprite(config.eventEndImageName);
            }
        }

        /// <summary>
        /// Builds an itemId:count list joined by '#', e.g. rewards 12 x3 and 40 x1 give
        /// "12:3#40:1"; no rewards gives an empty string.
        /// </summary>
        private string RewardString()
        {
            if (_config.rewards == null || _config.rewards.Count == 0)
            {
                return string.Empty;
            }
            StringBuilder stringBuilder = new StringBuilder();
            bool hasItem = false;
            for (int i = 0; i < _config.rewards.Count; ++i)
            {
                AppItemReward reward = _config.rewards[i];
                // Only entries after the first get the '#' separator.
                if (hasItem)
                {
                    stringBuilder.AppendFormat("#{0}:{1}", reward.ItemId, reward.Count());
                }
                else
                {
                    stringBuilder.AppendFormat("{0}:{1}", reward.ItemId, reward.Count());
                }
                hasItem = true;
            }
            return stringBuilder.ToString();
        }

        public void OnCollectButtonPressed()
        {
            string rewardString = RewardString(); // _config cannot be null if they had rewards to show
            GlobalEventTracker.LogGlobalEvent("GEEventStage", "GEPrizeDialogEventEnd", "Click", 0, 0, 0, 0, rewardString);
            _config.controller.OnCollectButtonPressed();
        }

        public void OnOKButtonPressed()
        {
            _config.controller.OnOKButtonPressed();
        }
    }

    /// <summary>
    /// Notice-driven controller; it holds the dialog between ShowView and dismissal and the config
    /// between SetNoticeMessage and ShowView.
    /// </summary>
    public class GlobalEventEndCollectRewardDialogViewController : INoticeViewController, IViewEventSubscriber, IViewDismissSubscriber
    {
        private Dialog _dialog;
        private GlobalEventEndCollectRewardDialogViewConfig _config;
        private string _dialogPrefabName = "GlobalEventEndCollectRewardDialog";

        public void Present(ViewPresentation type)
        {
            // Push is not the unique variant, so each call queues another ShowView.
            ViewPresentationManager.Instance.Push(ShowView, type);
        }

        public void SetNoticeMessage(INoticeMessage noticeMessage)
        {
            // The message is cast to the end-reward notice type, and its rewards, texts and image
            // name feed the config.
            GlobalEventEventEndRewardNoticeMessage globalEventEventEndRewardNoticeMessage = noticeMessage as GlobalEventEventEndRewardNoticeMessage;
            var rewardsList = GlobalEventManager.Instance.CreateItemRewardList(globalEventEventEndRewardNoticeMessage.rewards)
                .ConvertAll(x => (AppItemReward)x);
            _config = new GlobalEventEndCollectRewardDialogViewConfig()
            {
                rewards = rewardsList,
                headerText = globalEventEventEndRewardNoticeMessage.headerText,
                bodyText = globalEventEventEndRewardNoticeMessage.bodyText,
                controller = this,
                eventEndImageName = globalEventEventEndRewardNoticeMessage.imageName
            };
        }

        private void ShowView()
        {
            Belsavel.UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

            // A new dialog instance is created from the prefab each time, rather than reused.
            ViewManagerRegistry.MainViewManager.Create<Dialog>(_dialogPrefabName, dialog =>
            {
                _dialog = dialog;
                GlobalEventEndCollectRewardDialogView view = dialog.gameObject.GetComponent<GlobalEventEndCollectRewardDialogView>();
                view.Configure(_config);
                dialog.SubscribeToViewEvents(this);
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                dialog.Show();
            });
        }

        /// <summary>
        /// Removes the queued ShowView entry while the presentation manager exists, then stops
        /// receiving dialog events.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            if (ViewPresentationManager.Instance != null)
            {
                ViewPresentationManager.Instance.Remove(ShowView);
            }
            _dialog.UnsubscribeToViewEvents(this);
        }

        public void OnCollectButtonPressed()
        {
            // Collect and OK both just hide the dialog here; collect-specific logging happens in
            // the view.
            _dialog.Hide();
        }

        public void OnOKButtonPressed()
        {
            _dialog.Hide();
        }
    }
}
