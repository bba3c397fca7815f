/*
 * Controller for the league reward-info dialog. The constructor reads the current replay event's
 * leaderboard rewards for the league and stores one reward list per tier, ordered by rank. Present
 * queues ShowView as a unique entry. ShowView creates the dialog, keeps its view, and configures
 * it with this controller. That makes this object the collection view's data provider and element
 * callback. The collection then asks for the row count, row prefab, sizes and per-row setup
 * through the interface methods below. Each row gets its tier list by its Index.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Puzzle;
using Belsavel.ReplayEvent;

namespace Belsavel.Game.ReplayEvent.UI
{
    using Belsavel.Game.Rewards;

    public class ReplayEventRewardInfoViewController :
        ICollectionElementDataProvider<List<PuzzleItemRewardMessage>>,
        ICollectionElementCallbackSubscriber,
        ICollectionViewDataProvider,
        IViewEventSubscriber,
        IViewShowEndSubscriber,
        IViewDismissSubscriber
    {
        /// <summary>
        /// One entry per rank tier, filled once in Setup. Row i is rank i + 1.
        /// </summary>
        List<List<PuzzleItemRewardMessage>> _rewardsTierData = new List<List<PuzzleItemRewardMessage>>();

        int _leagueId;
        ReplayEventRewardInfoView _view;
        Dialog _dialog;

        public ReplayEventRewardInfoViewController(int leagueId)
        {
            _leagueId = leagueId;
            // Runs in the constructor, so the tier data is captured when the controller is
            // created, not when the dialog is shown.
            Setup();
        }

        public static void Present(ReplayEventRewardInfoViewController controller, ViewPresentation type)
        {
            // PushUnique is keyed on this controller type, unlike the plain Push used by the prize
            // controllers.
            Singleton<ViewPresentationManager>.Instance.PushUnique<ReplayEventRewardInfoViewController>(controller.ShowView, type);
        }

        // setup
        void Setup()
        {
            IReplayEvent replayEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();

            // If the event, its rewards or the leaderboard message is missing, the tier list stays
            // empty and the dialog shows no rows. The same happens when the league has no entry.
            if (replayEvent != null
             && replayEvent.Rewards != null
             && replayEvent.Rewards.leaderboardRewardsMessage != null)
            {
                ReplayEventLeaderboardRewardsMessage leaderboardRewards = replayEvent.Rewards.leaderboardRewardsMessage;
                ReplayEventRewardTierDictionaryMessage tierDictionary = leaderboardRewards.data.GetValueOrDefault(_leagueId);
                    
                if (tierDictionary != null)
                {
                    // Tier keys sort by rank number: "1", "2", "10" come in that order.
                    // Each key's position becomes the row Index, which the row view shows as rank
                    // Index + 1.
                    List<string> keys = new List<string>(tierDictionary.data.Keys);
                    keys.Sort((a, b) =>
                    {
                        int x, y;
                        // Numeric keys compare as numbers, so "2" comes before "10". Any pair
                        // where either key is not an integer falls back to string.Compare.
                        if (int.TryParse(a, out x) && int.TryParse(b, out y))
                        {
                            return x.CompareTo(y);
                        }
                        return string.Compare(a, b);
                    });

                    for (int i = 0; i < keys.Count; i++)
                    {
                        PuzzleItemRewardListMessage itemReward = tierDictionary.data[keys[i]];

                        // Copies the message's values into a new list for this row.
                        List<PuzzleItemRewardMessage> itemRewards = new List<PuzzleItemRewardMessage>(itemReward.values);
                        _rewardsTierData.Add(itemRewards);
                    }
                }
            }
        }

        // screen transition
        void ShowView()
        {
            ViewManager viewManager = ViewManagerRegistry.MainViewManager;
            viewManager.Create<Dialog>(
                "ContentReplayEventRewardInfoDialog",
                delegate(Dialog dialog)
                {
                    _dialog = dialog;
                    // _view is set before Configure. Configure reloads the collection, and
                    // GetElementSize reads _view.Layout.
                    _view = _dialog.gameObject.GetComponent<ReplayEventRewardInfoView>();
                    ReplayEventRewardInfoViewConfig config = new ReplayEventRewardInfoViewConfig
                    {
                        controller = this,
                        leagueId = _leagueId
                    };
                    _view.Configure(config);

                    _dialog.SubscribeToViewEvents(this);
                    _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                    _dialog.Show();
                }
            );
        }

        // ICollectionElementDataProvider
        public int GetElementsCount()
        {
            return _rewardsTierData.Count;
        }

        /// <summary>
        /// Every row uses the same prefab name, whatever its index.
        /// </summary>
        public string GetElementName(int index)
        {
            return "ContentReplayEventRewardInfoRow";
        }

        public string GetStandinName(int index)
        {
            return "----------";
        }

        // size
        public Size GetElementSize(int index)
        {
            // Before ShowView has set _view this dereferences null, so sizes are only valid once
            // the dialog exists.
            return new Size(_view.Layout.cellSize.x, _view.Layout.cellSize.y);
        }

        /// <summary>
        /// The minimum equals the preferred size, and both flexible values are 0, so rows stay
        /// exactly one grid cell.
        /// </summary>
        public Size GetElementMinSize(int index)
        {
            return new Size(_view.Layout.cellSize.x, _view.Layout.cellSize.y);
        }

        public int GetElementFlexibleWidth(int index)
        {
            return 0;
        }

        public int GetElementFlexibleHeight(int index)
        {
            return 0;
        }

        // callbacks
        public void OnSetupElement(ICollectionViewElement element)
        {
            // Elements that are not rank rows are left alone.
            ReplayEventRewardInfoRowView view = element as ReplayEventRewardInfoRowView;
            if (view == null)
            {
                return;
            }

            // The row's Index selects both the data and, in the row, the rank badge.
            int index = view.Index;
            List<PuzzleItemRewardMessage> rewardsList = GetElementData(index);

            view.Configure(rewardsList);
        }

        public void OnCleanupElement(ICollectionViewElement element)
        {
            ReplayEventRewardInfoRowView view = element as ReplayEventRewardInfoRowView;
            if (view != null)
            {
                view.Reset();
            }
        }

        public List<PuzzleItemRewardMessage> GetElementData(int index)
        {
            // An index past the end returns null instead of throwing.
            if (index >= _rewardsTierData.Count)
            {
                return null;
            }

            return _rewardsTierData[index];
        }

        public void CloseDialog()
        {
            _dialog.Hide();
        }

        /// <summary>
        /// Removes the queued ShowView if the manager still exists, then stops listening to the
        /// dialog.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            if (Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }

            _dialog.UnsubscribeToViewEvents(this);
        }

        public void OnViewShowEnd(GameObject view)
        {
        }
    };
};
