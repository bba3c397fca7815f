using System.Reflection;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// What the live events' prefabs hold: the event dialogs' main buttons, the HUD's event icon (with its
        /// countdown), which the HUD root holds as a child view, and the community dialog's place for a prize toggle
        /// per reward threshold, its total's tween and its leaderboard's table, and the replay event's solo prizes slider's
        /// place for each chest.
        /// </summary>
        static void FillEventPrefabs()
        {
            // Given to the HUD as it comes up, also when its prefab was loaded anew (after an unload) in the same frame.
            foreach (var hud in Object.FindObjectsOfType<Belsavel.Game.UI.HUDView>())
            {
                if (hud.transform.Find("LimitedTimeEventHUD") == null)
                {
                    var icon = Resources.Load<Belsavel.Game.UI.LimitedTimeEventHUDView>("LimitedTimeEventHUD").gameObject;
                    Object.Instantiate(icon, hud.transform, false).name = "LimitedTimeEventHUD";
                }
            }
            foreach (var dialog in new[] { "LimitedTimeEventDialog", "LimitedTimeEventExpiringDialog", "LimitedTimeEventExpiredDialog",
                "LimitedTimeEventCompletedDialog", "LimitedTimeEventLockedDialog", "LimitedTimeEventConnectDialog" })
            {
                AddButtons(dialog, "MainButton");
            }
            AddButtons("GlobalEventCommunityDialog", "LeaderboardButton", "CloseButton");
            AddButtons("GlobalEventUnlockChestRewardDialog", "CollectButton");
            AddButtons("GlobalEventInTeamRankDialog", "CloseButton");
            AddButtons("ContentReplayEventDialog", "CloseButton");
            AddButtons("KOHNewKingNoticeDialog", "ClaimButton");
            AddButtons("KOHNewKingNoticeRewardsDialog", "RetakeButton");
            // The level start dialog that opens by itself after a won level can be closed.
            AddButtons("LevelStartDialog", "CloseButton");
            // The leaderboards' tables are as tall as the prefabs', room for several rows.
            GiveTableHeight(Resources.Load<GameObject>("GlobalEventInTeamRankDialog").GetComponent<Belsavel.Game.LimitedTimeEvents.GlobalEvents.AppGlobalEventLeaderboardDialogView>());
            GiveTableHeight(Resources.Load<GameObject>("ContentReplayEventLeaderboardView").GetComponent<Belsavel.Game.ReplayEvent.UI.ReplayEventMainLeaderboardView>());
            // The progress view holds a place for each of the shipped global event's three chests.
            var prizes = Resources.Load<GameObject>("GlobalEventCommunityDialog").GetComponent<Belsavel.Game.LimitedTimeEvents.GlobalEvents.GlobalEventPrizeProgressView>();
            var toggleParents = typeof(Belsavel.Game.LimitedTimeEvents.GlobalEvents.GlobalEventPrizeProgressView).GetField("_prizeToggleParents", BindingFlags.Instance | BindingFlags.NonPublic);
            if (((GameObject[]) toggleParents.GetValue(prizes)).Length == 0)
            {
                var parents = new GameObject[3];
                for (int i = 0; i < parents.Length; i++)
                {
                    parents[i] = new GameObject("PrizeToggle_" + i, typeof(RectTransform));
                    parents[i].transform.SetParent(prizes.transform, false);
                }
                toggleParents.SetValue(prizes, parents);
            }
            // The slider holds a place (0-100) for each of the shipped replay event's two chests, evenly spaced.
            var solo = Resources.Load<GameObject>("ContentReplayEventSoloPrizesView").GetComponent<Belsavel.Game.ReplayEvent.UI.ReplayEventMainSoloPrizesView>();
            var sliderPlaces = typeof(Belsavel.Game.ReplayEvent.UI.ReplayEventMainSoloPrizesView).GetField("_prizeImageSliderThresholds", BindingFlags.Instance | BindingFlags.NonPublic);
            if (sliderPlaces.GetValue(solo) == null)
            {
                sliderPlaces.SetValue(solo, new[] { 0f, 50f });
            }
            // The total's label carries the points tween, which plays under the dialog's tween controller.
            var prizeView = typeof(Belsavel.Game.LimitedTimeEvents.GlobalEvents.GlobalEventPrizeProgressView);
            var fields = BindingFlags.Instance | BindingFlags.NonPublic;
            var pointsTween = prizeView.GetField("_pointTextTween", fields).GetValue(prizes);
            typeof(Belsavel.UI.TweenTextNumber).GetField("_text", fields).SetValue(pointsTween, prizeView.GetField("_totalPointsText", fields).GetValue(prizes));
            if (prizes.GetComponents<Belsavel.UI.TweenController>().Length == 0)
            {
                prizeView.GetField("_tweenController", fields).SetValue(prizes, prizes.gameObject.AddComponent<Belsavel.UI.TweenController>());
            }
        }

        static void GiveTableHeight(Component view)
        {
            var table = (Component) view.GetType().GetField("_tableView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            ((RectTransform) table.transform).sizeDelta = new Vector2(600, 960);
        }
    }
}
