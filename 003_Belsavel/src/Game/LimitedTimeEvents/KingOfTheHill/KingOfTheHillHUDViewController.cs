/*
 * Creates the King of the Hill HUD on the view manager named "HUDCanvas" and keeps it in step with
 * the world map, the game context and the current king. Present calls ShowView, which asks the
 * view manager for the root view and finishes setup in the creation callback. In that callback the
 * view is configured with this controller, the listeners are attached, and the HUD is shown or
 * hidden to match the map's current HUD state. The view calls back into the public methods here
 * for the world name and for opening the info, leaderboard and reward dialogs. Dispose detaches
 * the same listeners that the callback attached.
 */
namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using Belsavel.Core;
    using Belsavel.Core.GameContext;
    using Belsavel.LimitedTimeEvents.KingOfTheHill;
    using Belsavel.UI;
    using Belsavel.Game.UI;
    using Belsavel.Social;

    public class KingOfTheHillHUDViewController : IDisposable
    {
        ViewManager _hudViewManager = null;
        /// <summary>
        /// Stays null until the creation callback runs, so the methods that can run earlier check
        /// it first.
        /// </summary>
        KingOfTheHillHUDView _hudView = null;

        public void Dispose()
        {
            RemoveListeners();
        }

        /// <summary>
        /// Static entry point, so callers only need an instance and do not call ShowView directly.
        /// </summary>
        public static void Present(KingOfTheHillHUDViewController controller)
        {
            controller.ShowView();
        }

        private void ShowView()
		{
            _hudViewManager = Belsavel.UI.ViewManagerRegistry.NamedViewManager("HUDCanvas");
            // Listeners are attached inside this callback, after _hudView is set, so no handler
            // runs before there is a view to act on.
            _hudViewManager.Create<RootView>("KOHHUDRootView", delegate(RootView rootView) {
                _hudView = rootView.GetComponent<KingOfTheHillHUDView>();
                _hudView.Configure(this);
                AddListeners();
                // Shown only over the King of the Hill world, from the state the map is in now.
                OnWorldMapHUDStateUpdated(ApplicationController.Instance.WorldMapController.CurrentWorldMapHUDState, false);
            });
        }

        /// <summary>
        /// Rebuilds the world name, recent kings and current king from the event manager's current
        /// data; does nothing before the view exists.
        /// </summary>
        public void ReconfigureHUDView()
        {
            if (_hudView != null)
            {
                _hudView.Configure(this);
            }
        }

        /// <summary>
        /// The world map events are subscribed only if a WorldMapController exists, while the
        /// game-context and king-change events are static and always subscribed.
        /// </summary>
        private void AddListeners()
        {
            if (ApplicationController.Instance.WorldMapController != null)
            {
                ApplicationController.Instance.WorldMapController.WorldMapHUDStateUpdated += OnWorldMapHUDStateUpdated;
                ApplicationController.Instance.WorldMapController.LevelCompleted += OnLevelCompleted;
            }
            GameContextController.OnGameContextUpdated += OnGameContextUpdated;
            KingOfTheHillEventManager.OnCurrentKingChanged += OnCurrentKingChanged;
        }

        /// <summary>
        /// Mirrors AddListeners one for one; removing a C# event handler that was never added has
        /// no effect, so this can run before ShowView's callback.
        /// </summary>
        public void RemoveListeners()
        {
            if (ApplicationController.Instance.WorldMapController != null)
            {
                ApplicationController.Instance.WorldMapController.WorldMapHUDStateUpdated -= OnWorldMapHUDStateUpdated;
                ApplicationController.Instance.WorldMapController.LevelCompleted -= OnLevelCompleted;
            }
            GameContextController.OnGameContextUpdated -= OnGameContextUpdated;
            KingOfTheHillEventManager.OnCurrentKingChanged -= OnCurrentKingChanged;
        }

        private void OnGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
            // Only changes to user info, event progress or the bracket affect what the HUD shows;
            // updates to any other keys are ignored.
            if (updatedKeys.ContainsKey("UserInfo") || updatedKeys.ContainsKey("KingOfTheHillEventProgress") || updatedKeys.ContainsKey("KingOfTheHillBracket"))
            {
                ReconfigureHUDView();
            }
        }

        /// <summary>
        /// Picks a celebration size from how far through the world the completed level lies, for
        /// example index 4 of 10 levels gives 5/10 = 0.5, a medium celebration.
        /// </summary>
        private void OnLevelCompleted(int completedLevelId, int[] levelIdsInCurrentWorld)
        {
            int completedLevelIndex = Array.IndexOf(levelIdsInCurrentWorld, completedLevelId);
            // A level that is not in this world's list gives -1 from IndexOf and plays nothing.
            if (completedLevelIndex >= 0)
            {
                float percentComplete = ((float)(completedLevelIndex + 1) / (float)levelIdsInCurrentWorld.Length);

                // The exact comparison works because (n)/(n) is exactly 1 in float, which happens
                // only for the last level; for example index 9 of 10 gives 1.0, while index 1
                // gives 0.2, a small celebration.
                if (percentComplete == 1f)
                {
                    _hudView.StartAnimation(KingOfTheHillHUDView.AnimationState.LargeCelebrate);
                }
                else if (percentComplete >= 0.5f)
                {
                    _hudView.StartAnimation(KingOfTheHillHUDView.AnimationState.MediumCelebrate);
                }
                else
                {
                    _hudView.StartAnimation(KingOfTheHillHUDView.AnimationState.SmallCelebrate);
                }
            }
        }

        private void OnWorldMapHUDStateUpdated(WorldMapController.WorldMapHUDState state, bool moveToTop)
        {
            if (state == WorldMapController.WorldMapHUDState.WorldMapHUDStateKingOfTheHillWorld)
            {
                // The event timer is refreshed before the HUD becomes visible, so it does not
                // first show a stale value.
                ManagedSingleton<KingOfTheHillEventManager>.Instance.UpdateKingOfTheHillHUDTimer();
                ShowHUD();
            }
            else
            {
                HideHUD();
            }
        }

        private void ShowHUD()
        {
            // The view is activated before the animation starts because StartAnimation ignores
            // requests while the view is inactive.
            _hudView.gameObject.SetActive(true);
            PlayCurrentCharacterAnimation();
        }

        private void HideHUD()
        {
            if (_hudView != null && _hudView.gameObject != null)
            {
                _hudView.gameObject.SetActive(false);
            }
        }

        public void ShowInfoDialog()
        {
            // The dialog methods below are opened from the HUD's buttons, each with a new
            // controller presented in the background.
            KingOfTheHillEventInfoViewController.Present(new KingOfTheHillEventInfoViewController(), ViewPresentation.Background);
        }

        public void ShowLeaderboardDialog()
        {
            KingOfTheHillLeaderboardDialogViewController.Present(new KingOfTheHillLeaderboardDialogViewController(), ViewPresentation.Background);
        }

        public void ShowRewardInfoDialog()
        {
            KingOfTheHillRewardsIntroViewController.Present(new KingOfTheHillRewardsIntroViewController(), ViewPresentation.Background);
        }

        public string GetEventWorldName()
        {
            // The shown name is the name of the event's special world number, not of the world the
            // player is in.
            int worldId = AppLimitedTimeEventUtil.SpecialWorldNumber();
            return Worlds.Instance.NameForWorldId(worldId);
        }

        private void OnCurrentKingChanged(KingOfTheHillBracket bracket)
        {
            // When the king changes, the fox animation is set first, then the view is rebuilt to
            // show the new current and recent kings.
            PlayCurrentCharacterAnimation();
            ReconfigureHUDView();
        }

        private void PlayCurrentCharacterAnimation()
        {
            if (_hudView != null)
            {
                // Only the current king gets the looping large celebration; everyone else sees the
                // idle loop.
                KingOfTheHillHUDView.AnimationState animationState = ManagedSingleton<KingOfTheHillEventManager>.Instance.IsCurrentKing() ? KingOfTheHillHUDView.AnimationState.LargeCelebrate : KingOfTheHillHUDView.AnimationState.Idle;
                _hudView.StartAnimation(animationState);
            }
        }
    }
}
