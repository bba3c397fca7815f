using System.Reflection;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// What the live events' prefabs hold: the event dialogs' main buttons, the HUD's event icon (with its
        /// countdown), which the HUD root holds as a child view, and the community dialog's place for a prize toggle
        /// per reward threshold and its leaderboard's table.
        /// </summary>
        static void FillEventPrefabs()
        {
            // The player's picture on the map flies from a beaten level's node to the next one's by its tween controller.
            if (Resources.Load<GameObject>("WorldMapPlayerMe").GetComponents<Belsavel.UI.TweenController>().Length == 0)
            {
                Resources.Load<GameObject>("WorldMapPlayerMe").AddComponent<Belsavel.UI.TweenController>();
            }
            var hud = Resources.Load<GameObject>("HUDRootView");
            if (hud.transform.Find("LimitedTimeEventHUD") == null)
            {
                Resources.Load<Belsavel.Game.UI.LimitedTimeEventHUDView>("LimitedTimeEventHUD").transform.SetParent(hud.transform, false);
            }
            foreach (var dialog in new[] { "LimitedTimeEventDialog", "LimitedTimeEventExpiringDialog", "LimitedTimeEventExpiredDialog",
                "LimitedTimeEventCompletedDialog", "LimitedTimeEventLockedDialog", "LimitedTimeEventConnectDialog" })
            {
                AddButtons(dialog, "MainButton");
            }
            AddButtons("GlobalEventCommunityDialog", "LeaderboardButton", "CloseButton");
            AddButtons("GlobalEventInTeamRankDialog", "CloseButton");
            // The leaderboard's table is as tall as the prefab's, room for eight rows.
            var leaderboard = Resources.Load<GameObject>("GlobalEventInTeamRankDialog").GetComponent<Belsavel.Game.LimitedTimeEvents.GlobalEvents.AppGlobalEventLeaderboardDialogView>();
            var table = (Component) typeof(Belsavel.Game.LimitedTimeEvents.GlobalEvents.AppGlobalEventLeaderboardDialogView).GetField("_tableView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(leaderboard);
            ((RectTransform) table.transform).sizeDelta = new Vector2(600, 960);
            var prizes = Resources.Load<GameObject>("GlobalEventCommunityDialog").GetComponent<Belsavel.Game.LimitedTimeEvents.GlobalEvents.GlobalEventPrizeProgressView>();
            var toggleParents = typeof(Belsavel.Game.LimitedTimeEvents.GlobalEvents.GlobalEventPrizeProgressView).GetField("_prizeToggleParents", BindingFlags.Instance | BindingFlags.NonPublic);
            var thresholds = Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsLocator.GetGlobalEventRewards().ThresholdTiers;
            if (((GameObject[]) toggleParents.GetValue(prizes)).Length < thresholds.Count)
            {
                var parents = new GameObject[thresholds.Count];
                for (int i = 0; i < parents.Length; i++)
                {
                    parents[i] = new GameObject("PrizeToggle_" + i, typeof(RectTransform));
                    parents[i].transform.SetParent(prizes.transform, false);
                }
                toggleParents.SetValue(prizes, parents);
            }
        }
    }
}
