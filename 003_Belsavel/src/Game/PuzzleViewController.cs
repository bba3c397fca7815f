/*
 * Runs the in-game puzzle screen. Present queues ShowView with the presentation manager, and
 * ShowView loads a portrait or landscape root view prefab and passes it to SetupRootView. That
 * setup configures the PuzzleView, creates and presents a BoostsViewController for the level's
 * in-game items, and subscribes to board, gopher and quest events; the remaining listeners are
 * added only when the view's show animation ends. Event handlers start coroutines on the
 * PuzzleView to place and initialize baby views, and the getters feed score, moves, stars and
 * level data to the view. An orientation change sets _rotatingRefresh and presents this controller
 * again so the view is rebuilt in the new layout.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Core.Initialization;
using Belsavel.Quests;
using Belsavel.Game.UI;
using Belsavel.Game.Quests;

namespace Belsavel.Game
{
    public class PuzzleViewController : IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
    {
        /// <summary>
        /// Must be assigned before Present, because SetupRootView reads the level's in-game item
        /// ids from it and most getters read through it.
        /// </summary>
        public AppPuzzleGame puzzleGame;
        private RootView _rootView;
        private PuzzleView _puzzleView;
        private BoostsViewController _boostsViewController;
        /// <summary>
        /// Only ever raised in OnGameUpdated, so it holds the highest star count seen during this
        /// game.
        /// </summary>
        private int _starCounter;
        /// <summary>
        /// True between an orientation change and the next OnViewShowEnd. While it is set, the
        /// back-button subscription is neither removed nor re-added, and dismissal leaves the
        /// staged boost selection alone.
        /// </summary>
        private bool _rotatingRefresh;

        /// <summary>
        /// Starts as an empty lambda so SetupRootView can invoke it without a null check when
        /// nobody has subscribed.
        /// </summary>
        public static event System.Action<RootView> OnPuzzleViewInitialized = (a) => { };

        public static void Present(PuzzleViewController controller)
        {
            // OnViewDismiss later removes ShowView through this same delegate, so both places must
            // keep using the method group ShowView.
            ViewPresentationManager.Instance.Push(controller.ShowView, ViewPresentation.Immediate, 0.0f);
        }

        void ShowView()
        {
            // The layout is chosen each time the view is shown, so the rebuild after a rotation
            // picks the prefab for the new orientation.
            string prefabName = DeviceUtils.IsGamePortraitOrientation() ? "PuzzleRootView" : "PuzzleRootView-Landscape";
            // A view left from an earlier presentation is torn down first. Its handlers are
            // removed because SetupRootView adds them again with +=, and without this every event
            // would fire twice.
            if (_rootView != null)
            {
                RemoveListeners();
                UnityEngine.Object.Destroy(_rootView.gameObject);
                _rootView = null;
            }
            // SetupRootView receives the created instance through this callback, not as a return
            // value.
            ViewManagerRegistry.MainViewManager.Create<RootView>(prefabName, SetupRootView);
        }

        void SetupRootView(RootView rootView)
        {
            // Covers a root view that was assigned after ShowView ran but before this callback
            // fired.
            if (_rootView != null)
            {
                UnityEngine.Object.Destroy(_rootView.gameObject);
            }
            _rootView = rootView;
            rootView.SubscribeToViewEvents(this);

            // When the game controller is inactive, the view is hidden and nothing else is set up:
            // no PuzzleView, no boosts controller and no event subscriptions.
            if (!Singleton<AppGameController>.Instance.isActiveAndEnabled)
            {
                _rootView.Hide();
                return;
            }
            _puzzleView = rootView.GetComponent<PuzzleView>();
            _puzzleView.Configure(this);
            rootView.ReplaceRoot();
            this._boostsViewController = new BoostsViewController {
                boostsHolder = _puzzleView.boostsHolder,
                boostPurchaseViewPrefabName = DeviceUtils.IsGamePortraitOrientation() ? "BoostInGamePurchaseView" : "BoostInGamePurchaseViewLandscape",
                boostViewPrefabName = "PuzzleBoostView",
                itemIds = puzzleGame.levelData.inGameItemIds
            };
            // Marks the boosts controller as running inside a level, not in a menu.
            _boostsViewController.IsInGame = true;
            BoostsViewController.Present(_boostsViewController);

            // These subscriptions are made on every setup and undone in RemoveListeners; the rest
            // are added in AddListeners once the show animation ends.
            AppGameController.OnBabiesNeedUpdating += OnBabiesNeedUpdating;
            AppGameController.OnBabiesNeedEncore += OnBabiesNeedEncore;
            AppGameController.OnGopherReachedTop += OnGopherReachedTop;
            AppGameController.OnGopherCompleted += OnGopherCompleted;
            AppGameController.OnBlockedBabiesNeedUpdating += OnBlockedBabiesNeedUpdating;
            // Fires the update at once, so baby views for the current board are built without
            // waiting for the next board change.
            AppGameController.TriggerOnBabiesNeedUpdating();
            QuestManager.OnQuestComplete += OnQuestCompleted;
            OnPuzzleViewInitialized(_rootView);
        }

        /// <summary>
        /// Clear removes particles already in flight, whereas StopEmittingParticleSystems only
        /// turns emission off and lets existing particles die out.
        /// </summary>
        public void StopParticleSystems(ParticleSystem[] systems)
        {
            foreach (ParticleSystem system in systems) {
                system.Stop();
                system.Clear();
            }
        }

        public void PlayParticleSystems(ParticleSystem[] systems)
        {
            foreach (ParticleSystem system in systems) {
                // Emission is turned back on so that systems muted by StopEmittingParticleSystems
                // emit again when played.
                system.enableEmission = true;
                system.Play();
            }
        }

        public void StopEmittingParticleSystems(ParticleSystem[] systems)
        {
            foreach (ParticleSystem system in systems) {
                system.enableEmission = false;
            }
        }

        #region IViewShowEndSubscriber implementation
        public void OnViewShowEnd(GameObject view)
        {
            // Listeners are attached only after the show animation ends, so game updates and
            // rotations are not handled while the view is still appearing. A login splash found by
            // tag is given a fade-out component if it is still present.
            AddListeners();
            GameObject gameObject = GameObject.FindGameObjectWithTag("LoginSplash");
            if (gameObject != null) {
                gameObject.GetOrAddComponent<FadeOutAndSelfDestruct>();
            }
            // Cleared after AddListeners, so a rebuild caused by rotation skips re-adding the
            // back-button handler, which was never removed.
            _rotatingRefresh = false;
        }
        #endregion

        #region IViewDismissSubscriber implementation
        public void OnViewDismiss(GameObject view)
        {
            RemoveListeners();
            _boostsViewController.Cleanup();
            if (!_rotatingRefresh)
            {
                // The pending boost selection is cleared only on a real dismissal; a rotation
                // rebuild keeps the player's selection.
                BoostController.Instance.StageBoostPendingSelection(null);
            }
            var controller = view.GetComponent<RootView>();
            controller.UnsubscribeToViewEvents(this);
            if (Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }
            _boostsViewController = null;
        }
        #endregion

        void AddListeners()
        {
            AppGameController.OnGameControllerPuzzleGameUpdated += OnGameUpdated;
            Singleton<DeviceOrientationEventManager>.Instance.DeviceOrientationChanged += OnDeviceOrientationChanged;
            // Needs _boostsViewController to exist, because the callback belongs to that instance.
            BoostController.Instance.OnBoostsUpdatedEvent += _boostsViewController.OnBoostsUpdatedCallback;
            if (!_rotatingRefresh)
            {
                Singleton<AndroidBackButtonManager>.Instance.AndroidBackButtonPressedStack += OnAndroidBackButtonPressed;
            }
        }

        void RemoveListeners()
        {
            AppGameController.OnBabiesNeedUpdating -= OnBabiesNeedUpdating;
            AppGameController.OnBabiesNeedEncore -= OnBabiesNeedEncore;
            AppGameController.OnBlockedBabiesNeedUpdating -= OnBlockedBabiesNeedUpdating;
            AppGameController.OnGameControllerPuzzleGameUpdated -= OnGameUpdated;
            AppGameController.OnGopherReachedTop -= OnGopherReachedTop;
            AppGameController.OnGopherCompleted -= OnGopherCompleted;
            QuestManager.OnQuestComplete -= OnQuestCompleted;
            // Each singleton and the boosts controller is null-checked before unsubscribing,
            // because any of them can be null at this point.
            if (BoostController.Instance != null && _boostsViewController != null)
            {
                BoostController.Instance.OnBoostsUpdatedEvent -= _boostsViewController.OnBoostsUpdatedCallback;
            }
            if (Singleton<DeviceOrientationEventManager>.Instance != null)
            {
                Singleton<DeviceOrientationEventManager>.Instance.DeviceOrientationChanged -= OnDeviceOrientationChanged;
            }
            if (!_rotatingRefresh && Singleton<AndroidBackButtonManager>.Instance != null)
            {
                Singleton<AndroidBackButtonManager>.Instance.AndroidBackButtonPressedStack -= OnAndroidBackButtonPressed;
            }
        }

        void OnAndroidBackButtonPressed()
        {
            // The back button pauses the game only when the pause button itself is enabled.
            if (puzzleGame.PauseButtonEnabled()) PauseGameplay();
        }

        void OnDeviceOrientationChanged()
        {
            // The flag is set before Present, so the listener removal and re-adding during the
            // rebuild treat this as a rotation.
            _rotatingRefresh = true;
            Present(this);
            Singleton<AppGameController>.Instance.UpdateBoardForRotation();
        }

        void OnBabiesNeedUpdating(AppPuzzleBoard board)
        {
            if (_puzzleView != null) {
                _puzzleView.StartCoroutine(SetupBabyViews(_puzzleView.BabiesHolder, board));
            }
        }

        void OnBabiesNeedEncore(AppPuzzleBoard board)
        {
            if (_puzzleView != null) {
                _puzzleView.StartCoroutine(SetupBabyEncore(_puzzleView.BabiesHolder, board));
            }
        }

        void OnGopherReachedTop(AppPuzzleBoard board)
        {
            // The HUD is updated even when the puzzle view is gone; only the gopher's view needs
            // the coroutine.
            puzzleGame.WinCondition.UpdateHudForGopherEntry();
            if (_puzzleView != null) {
                _puzzleView.StartCoroutine(SetupGopherView(_puzzleView.BabiesHolder, board));
            }
        }

        void OnGopherCompleted(AppPuzzleBoard board)
        {
            if (_puzzleView != null) {
                _puzzleView.StartCoroutine(UpdateGopherExit(board));
            }
        }

        IEnumerator UpdateGopherExit(AppPuzzleBoard board)
        {
            puzzleGame.WinCondition.UpdateHudForGopherExit();
            // The active-gopher flag is cleared before the 0.1 second wait, and then the next
            // gopher is spawned.
            board.hasActiveGopher = false;
            yield return new WaitForSeconds(0.1f);
            board.SpawnGopher();
        }

        void OnBlockedBabiesNeedUpdating(AppPuzzleBoard board)
        {
            // Each sleepy recipe in the HUD that is not a gopher shows the number of unfinished
            // alarm clocks as its blocking amount. For example, with 2 alarm clocks left, every
            // such baby shows 2.
            int alarmClockCount = board.IncompleteAlarmClockCount();
            List<Recipe> recipesInHud = puzzleGame.WinCondition.RecipesInHud();
            for (int i = 0; i < recipesInHud.Count; ++i) {
                if (!recipesInHud[i].HasState(Recipe.RecipeState.RecipeStateSleepy))
                    continue;

                if (!recipesInHud[i].HasState(Recipe.RecipeState.RecipeStateGopher)) {
                    recipesInHud[i].blockingRecipeAmount = alarmClockCount;
                    recipesInHud[i].babyController.UpdateAmount();
                }
            }
        }

        void OnQuestCompleted(IQuest quest)
        {
            // The quest id is mapped to a level, and only completions for the level being played
            // are shown.
            int levelId = quest.Id.LevelForQuest();
            if (levelId == puzzleGame.levelData.levelData.levelId) {
                _puzzleView.SetupQuestComplete(quest);
            }
        }

        void OnGameUpdated()
        {
            if (_puzzleView != null) {
                // The view is reconfigured so it picks up the latest score, moves and stars from
                // the getters below.
                _puzzleView.Configure(this);
            }
            if (GetCurrentStars() > _starCounter)
            {
                _starCounter = GetCurrentStars();
            }
        }

        public LevelType GetLevelType()
        {
            return puzzleGame.levelData.appLevel.goal.levelType;
        }
        public int GetCurrentScore()
        {
            return puzzleGame.ScoreCalculator.Score;
        }

        public int GetCurrentLevel()
        {
            return puzzleGame.levelData.LevelData.levelId;
        }

        public int GetCurrentMoves()
        {
            return puzzleGame.movesLeft;
        }
        public int GetCurrentStars()
        {
            return puzzleGame.Stars();
        }
        public List<int> GetTargetScores()
        {
            return puzzleGame.TargetScores();
        }
        public bool GetPauseButtonEnabled()
        {
            return puzzleGame.PauseButtonEnabled();
        }

        public int GetBabiesLeft()
        {
            return puzzleGame.WinCondition.QueuedRecipeCount();
        }

        public bool IsReplayKitAvailable()
        {
            return ReplayKitUtils.IsReplayKitAvailable(puzzleGame.levelData.LevelData.levelId);
        }

        public bool IsRecording()
        {
            return ReplayKitUtils.IsCurrentlyRecording();
        }

        private static List<Vector3> _babyPositions;
        /// <summary>
        /// Built once on first access and shared by all instances; all three slots sit at the same
        /// height of 3.6.
        /// </summary>
        private static List<Vector3> _BabyPositions
        {
            get
            {
                if (_babyPositions == null)
                {
                    _babyPositions = new List<Vector3>();
                    _babyPositions.Add(new Vector3(-1.9F, 3.6F, 0)); //left
                    _babyPositions.Add(new Vector3(0, 3.6F, 0)); //center
                    _babyPositions.Add(new Vector3(1.9F, 3.6F, 0)); //right
                }
                return _babyPositions;
            }
        }

        private static List<Vector3> _babyGopherPositions;
        private static List<Vector3> _BabyGopherPositions
        {
            get
            {
                if (_babyGopherPositions == null)
                {
                    _babyGopherPositions = new List<Vector3>();
                    _babyGopherPositions.Add(new Vector3(-2.62F, 3.6F, 0)); //far left
                    _babyGopherPositions.Add(new Vector3(1.7F, 3.6F, 0)); //com'on right
                    _babyGopherPositions.Add(new Vector3(3F, 3.6F, 0)); //away we go
                }
                return _babyGopherPositions;
            }
        }

        public static Vector3 BabyPositionForIndex(int index)
        {
            // An out-of-range index falls back to slot 0, so index 3 or -1 returns the left
            // position.
            if (index >= 0 && index < _BabyPositions.Count)
            {
                return _BabyPositions[index];
            }
            else
            {
                return _BabyPositions[0];
            }
        }

        public static Vector3 BabyGopherPositionForIndex(int index)
        {
            // Same fallback as BabyPositionForIndex: an index outside 0 to 2 gives the first
            // gopher position.
            if (index >= 0 && index < _BabyGopherPositions.Count)
            {
                return _BabyGopherPositions[index];
            }
            else
            {
                return _BabyGopherPositions[0];
            }
        }

        public IEnumerator SetupBabyEncore(GameObject recipeHolder, AppPuzzleBoard board)
        {
            if (recipeHolder == null || puzzleGame == null || puzzleGame.levelData == null || puzzleGame.levelData.appLevel == null) yield break;
            List<Recipe> recipes = puzzleGame.WinCondition.RecipesInHud();
            // The encore happens only after a win, once no recipes remain in the HUD.
            if (recipes.Count == 0 && puzzleGame.GameWon) {
                puzzleGame.BringBabiesBackForEncore(recipeHolder, board);
            }
        }

        public IEnumerator SetupBabyViews(GameObject recipeHolder, AppPuzzleBoard board)
        {
            if (recipeHolder == null || puzzleGame == null || puzzleGame.levelData == null || puzzleGame.levelData.appLevel == null) yield break;

            List<Recipe> recipes = puzzleGame.WinCondition.RecipesInHud();

            // While the game is not won, each recipe without a baby view is placed in the slot
            // matching its HUD index. The babies-can-enter event fires just before the last recipe
            // is placed, and only if that last recipe still lacks a view.
            if (!puzzleGame.GameWon) {
                for (int i = 0; i < recipes.Count; ++i) {
                    if (recipes[i].babyController.babyView != null) continue;
                    if (i == (recipes.Count - 1)) {
                        RecipeManager.TriggerOnBabiesCanEnter();
                    }
                    recipes[i].SetupBabyAt(recipeHolder, i, board);
                }
            }

            _puzzleView.Configure(this);
            // Recipes whose baby controller is not yet initialized are waited on together.
            // BabyHasLoaded is then called once on each, only after all of them have finished.
            List<Recipe> recipesToInitialize = new List<Recipe>();
            List<IInitializable> initializables = new List<IInitializable>();

            for (int i = 0; i < recipes.Count; i++) {
                if (recipes[i].babyController.IsInitialized) continue;
                initializables.Add(recipes[i]);
                recipesToInitialize.Add(recipes[i]);
            }

            yield return _puzzleView.StartCoroutine(new WaitForInitialization(initializables));

            for (int i = 0; i < recipesToInitialize.Count; ++i) {
                BabyController controller = recipesToInitialize[i].babyController;
                controller.BabyHasLoaded();
            }
        }

        public IEnumerator SetupGopherView(GameObject recipeHolder, AppPuzzleBoard board)
        {
            Recipe gopherRecipe = puzzleGame.WinCondition.GopherRecipeInHud();
            // The gopher is always placed in slot 1. BabyHasLoaded is called after the wait
            // whether or not the gopher needed initializing.
            gopherRecipe.SetupBabyAt(recipeHolder, 1, board);
            List<IInitializable> initializables = new List<IInitializable>();
            if (!gopherRecipe.gopherBabyController.IsInitialized) {
                initializables.Add(gopherRecipe);
            }
            yield return _puzzleView.StartCoroutine(new WaitForInitialization(initializables));
            gopherRecipe.gopherBabyController.BabyHasLoaded();
        }

        public ITutorialSpotlightFilter SpotlightFilterForBabyAtIndex(int index)
        {
            // The baby's slot position is converted to a screen point with the foreground camera
            // and used as the centre of an elliptical spotlight for tutorials.
            Vector3 worldPosition = PuzzleViewController.BabyPositionForIndex(index);
            Camera camera = CameraManager.Instance.ForegroundCamera;
            Vector2 screenPosition = camera.WorldToScreenPoint(worldPosition);

            var filter = new TutorialSpotlightFilterEllipse(80, 160, 110, 140, screenPosition);
            return filter;
        }

        public ITutorialSpotlightFilter SpotlightFilterForBoostAtIndex(int index, Camera camera)
        {
            // Relies on the boosts controller, which exists only between setup and dismissal.
            return _boostsViewController.SpotlightFilterForBoostAtIndex(index, camera);
        }

        public void PauseGameplay()
        {
            PauseViewController pauseViewController = new PauseViewController {
                requireConfirmation = puzzleGame.movesMade > 0,
                levelDataMessage = puzzleGame.levelData
            };
            PauseViewController.Present(pauseViewController);
        }
    }
}
