/*
 * Turns an event-end reward notice into a configured reward dialog. The container struct accepts
 * either of two notice message types and exposes rewards, rank and image names, returning defaults
 * when the notice is neither type. SetNoticeMessage builds the view config from the container, and
 * Present queues ShowView, so SetNoticeMessage must run first or ShowView configures the view with
 * a default config. A rank of -1 selects the dethronement layout, and any other rank selects the
 * leaderboard layout with the rank formatted into localized body text. Unlike the sibling
 * controllers, this one does not pause the game.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.DisplayNotice;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Puzzle;
using Belsavel.Rewards;
using Belsavel.UI;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public struct KingOfTheHillEventEndRewardNoticeContainer
    {
        private Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardNoticeMessage              _notice;
        private Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardWithImagesNoticeMessage    _noticeWithImages;

        /// <summary>
        /// Each `as` cast leaves its field null when the notice is not that type, so a notice of
        /// neither type makes every getter return its fallback.
        /// </summary>
        public KingOfTheHillEventEndRewardNoticeContainer(INoticeMessage notice)
        {
            _notice = notice as Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardNoticeMessage;
            _noticeWithImages = notice as Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardWithImagesNoticeMessage;
        }

        public PuzzleItemRewardListMessage Rewards
        {
            get 
            {
                // The plain notice is checked before the with-images one for both rewards and
                // rank.
                if (_notice != null)
                {
                    return _notice.rewards;
                }
                else if (_noticeWithImages != null)
                {
                    return _noticeWithImages.rewards;
                }
                else
                {
                    // A fresh empty list is returned, so the caller still gets a non-null list to
                    // convert.
                    return new PuzzleItemRewardListMessage();
                }
            }
        }

        public int Rank 
        {
            get
            {
                if (_notice != null)
                {
                    return _notice.rank;
                }
                else if (_noticeWithImages != null)
                {
                    return _noticeWithImages.rank;
                }
                else
                {
                    // A rank of 0 from this fallback is not -1, so SetNoticeMessage treats it as a
                    // leaderboard result with rank 0.
                    return 0;
                }
            }
        }

        public string BackgroundImage
        {
            get
            {
                // Image names exist only on the with-images notice; an empty string makes the view
                // skip loading that sprite.
                if (_noticeWithImages != null)
                {
                    return _noticeWithImages.backgroundImage;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string CharacterImage 
        {
            get
            {
                if (_noticeWithImages != null)
                {
                    return _noticeWithImages.characterImage;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }

    public class KingOfTheHillEventEndRewardViewController : INoticeViewController, IViewEventSubscriber, IViewDismissSubscriber
    {
        private string _dialogPrefabName = "KOHEventEndCollectRewardDialog";

        private Dialog _dialog;
        private KingOfTheHillEventEndRewardViewConfig _config;

        public KingOfTheHillEventEndRewardViewController()
        {
        }

        public void Present(ViewPresentation type)
        {
            // Push is used instead of PushUnique, so several of these dialogs can be queued at
            // once.
            Singleton<ViewPresentationManager>.Instance.Push(ShowView, type);
        }

        public void SetNoticeMessage(INoticeMessage noticeMessage)
        {
            var container = new KingOfTheHillEventEndRewardNoticeContainer(noticeMessage);

            // The manager builds item rewards from the notice's list, and each one is cast to
            // AppItemReward; a cast that fails throws.
            var rewards = KingOfTheHillEventManager.Instance.CreateItemRewardList(container.Rewards).ConvertAll<AppItemReward>((x) => (AppItemReward)x);

            KingOfTheHillEventEndViewType type;
            // -1 marks a dethronement rather than a placing; for example, rank 3 goes to the
            // leaderboard branch and 3 is formatted into the body text.
            if (container.Rank == -1)
            {
                type = KingOfTheHillEventEndViewType.KingOfTheHillEventEndViewTypeDethronement;
                _config = new KingOfTheHillEventEndRewardViewConfig()
                {
                    rewards = rewards,
                    type = type,
                    backgroundImage = container.BackgroundImage,
                    characterImage = container.CharacterImage
                };
            }
            else
            {
                type = KingOfTheHillEventEndViewType.KingOfTheHillEventEndViewTypeLeaderboard;
                var bodyText = string.Format(AppStrings.Instance.StringForKey("KOH_EVENT_END_COLLECT_REWARD:BODYTEXT"), container.Rank);
                _config = new KingOfTheHillEventEndRewardViewConfig()
                {
                    rewards = rewards,
                    bodyText = bodyText,
                    type = type,
                    backgroundImage = container.BackgroundImage,
                    characterImage = container.CharacterImage
                };
            }
        }

        private void ShowView()
        {
            Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>(_dialogPrefabName, (dialog) =>
            {
                _dialog = dialog;

                var rewardView = dialog.gameObject.GetComponent<KingOfTheHillEventEndRewardView>();
                rewardView.Configure(_config);

                dialog.SubscribeToViewEvents(this);
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                dialog.Show();
            });
        }

        /// <summary>
        /// The delegate is removed first and the dialog unsubscribed second, the reverse of the
        /// order the sibling controllers use.
        /// </summary>
        public void OnViewDismiss(UnityEngine.GameObject view)
        {
            if (Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }
            _dialog.UnsubscribeToViewEvents(this);
        }
    }
}
