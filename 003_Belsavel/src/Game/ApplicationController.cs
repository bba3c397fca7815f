/*
 * Switches the app between the world map and the puzzle game through the Animator state machine on
 * this object. Awake finds the cameras, map and game controller by tag and gives each
 * ApplicationStateBehaviour a reference back to this controller. Start then either sends a new
 * player into level 1 or enters the map, and registers downloads, ads, notifications and notices.
 * TransitionToGame and TransitionToMap record the selection and change state; the state behaviours
 * then call SetupGame or SetupMap to toggle which controller is active. _levelIdToOpen is shared
 * by TransitionToMap, SetupMap, ScrollToLevel and OpenLevelOnMap, and OpenLevelOnMap clears it.
 */
using UnityEngine;
using System.Collections;
using Belsavel.CurrencyShop;
using Belsavel.Audio;
using Soomla.Profile;
using Belsavel.Social;
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.InputHandling;
using Belsavel.Puzzle;
using Belsavel.Energy;
using Belsavel.UI;
using Belsavel.Game;
using Belsavel.Core.GameContext;
using Belsavel.DisplayNotice;
using Belsavel.RewardedVideoAds;

namespace Belsavel.Game
{
    /// <summary>
    /// Main monolithic class for controlling all aspects and states of the game
    /// </summary>
    public class ApplicationController : Singleton<ApplicationController>
    {
        /// <summary>
        /// Both events start with an empty handler, so SetupGame and SetupMap can raise them with
        /// no null check even when nothing has subscribed.
        /// </summary>
        public static event System.Action OnApplicationDidEnterMap = () => { };
        public static event System.Action OnApplicationDidEnterGame = () => { };

        /// <summary>
        /// PlayerPrefs key that holds the Unix time the sale dialog was last shown.
        /// </summary>
        private static string _SALE_DIALOG_COOLDOWN_KEY = "SALE_DIALOG_COOLDOWN";

        public bool inLevelEditor;
        private Animator            _animator;
        private Camera              _mainCamera;
        private Camera              _mapCamera;
        private WorldMapViewController  _worldMapViewController;
        private WorldMapController  _worldMapController;
        private AppGameController   _gameController;
        private AppLevelDataMessage _selectedLevelData;
        private IDisposable         _questUIDisposer;
        private IDisposable         _worldMapStatesDisposer;
        /// <summary>
        /// When true, making the map active also presents a new WorldMapViewController.
        /// </summary>
        private bool _shouldLoadWorldMapView            =   true;
        private int  _selectedLevelWorldId;
        /// <summary>
        /// Public so ApplicationStateBehaviourGame can read and clear it. The first game entry is
        /// set up directly, without a loading screen.
        /// </summary>
        public  bool _firstLoad                         =   true;
        /// <summary>
        /// Level the map should scroll to or open; 0 means none.
        /// </summary>
        private int  _levelIdToOpen;

        private bool _rotationAvailable;
        private bool _rotationAvailableSet;

        public WorldMapController WorldMapController { 
            get {
                return _worldMapController; 
            }
        }

        public Camera WorldMapCamera { get { return _mapCamera; } }

        public void StartWorldMapStateMachine() {
            if (_worldMapController != null) {
                _worldMapController.StartStateMachine();
            }
        }

        /// <summary>
        /// Queue of background loading work. PrewarmSounds and SetupMap deactivate and empty it.
        /// </summary>
        public Belsavel.Core.AsyncProcessor asyncProcessor = new Belsavel.Core.AsyncProcessor();

        /// <summary>
        /// Measured on the first read only: a diagonal over 6 inches allows rotation, and the
        /// cached result is returned after that.
        /// </summary>
        public bool RotationAvailable {
            get {
                if(!_rotationAvailableSet) {
                    _rotationAvailableSet = true;
                    _rotationAvailable = Belsavel.Core.DeviceUtils.DeviceSizeInInches() > 6;
                }
            
                return _rotationAvailable;
            }
        }

        #region Enabling / disabling/ querying

        /// <summary>
        /// Resumes the main camera whether the game is being shown or hidden, and does nothing if
        /// no game controller was found.
        /// </summary>
        void SetGameActive(bool value) {

            if (_gameController != null) {
                _mainCamera.Resume();
                _gameController.SetActive(value);
            }
        }

        /// <summary>
        /// The map object is activated before its state machine starts, and the state machine is
        /// started only when showing the map.
        /// </summary>
        void SetWorldMapActive(bool value) {
            if (_worldMapController != null) {
                _worldMapController.MapIsActive = value;
                if(value && _shouldLoadWorldMapView) {
                    _worldMapViewController = new WorldMapViewController();
                    WorldMapViewController.Present(_worldMapViewController);
                }
                _mapCamera.Resume();
                _worldMapController.gameObject.SetActive(value);
                if (value) {
                    _worldMapController.StartStateMachine();
                }
            }
        }

        public bool IsGameActive() {
            return _gameController != null && _gameController.isActiveAndEnabled;
        }
        #endregion

        /// <summary>
        /// The map, its camera and the game controller are looked up by tag and may be absent; the
        /// map is Setup as soon as it is found.
        /// </summary>
        void Awake() {
            _animator = GetComponent<Animator>();
            _mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();

            GameObject mapCameraObject = GameObject.FindGameObjectWithTag("WorldMapCamera");
            if(mapCameraObject != null) {
                _mapCamera = mapCameraObject.GetComponent<Camera>();
            }

            GameObject mapObject = GameObject.FindGameObjectWithTag("WorldMap");
            if(mapObject != null) {
                _worldMapController = mapObject.GetComponent<WorldMapController>();
                _worldMapController.Setup();
            }

            GameObject gameObject = GameObject.FindGameObjectWithTag("GameController");
            if(gameObject != null) {
                _gameController = gameObject.GetComponent<AppGameController>();
            }
            

            //Setup all state machine behaviors to have a reference back to us
            ApplicationStateBehaviour[] behaviors = _animator.GetBehaviours<ApplicationStateBehaviour>();
            // Each state behaviour needs this reference before any state is entered, because they
            // call SetupGame and SetupMap.
            foreach( var behavior in behaviors) {
                behavior.applicationController = this;
            }

            // Volumes are set to 1 or 0 from the user's sound switches, and only portrait
            // autorotation is allowed.
            if (UserInfo.IsAvailable()) {
                Singleton<AudioController>.Instance.SetMasterVolumeMusic(Singleton<Belsavel.Core.UserInfo>.Instance.MusicSoundEnabled ? 1 : 0);
                Singleton<AudioController>.Instance.SetMasterVolumeSFX(Singleton<Belsavel.Core.UserInfo>.Instance.EffectsSoundEnabled ? 1 : 0);

                Screen.autorotateToPortrait = true;
                Screen.autorotateToLandscapeLeft = false;
                Screen.autorotateToLandscapeRight = false;
                Screen.autorotateToPortraitUpsideDown = false;

                // Assigning the property to itself makes its setter run with the stored value.
                UserInfo.Instance.RotationEnabled = UserInfo.Instance.RotationEnabled;
            }

            //Make sure the TouchInput global instance exists now rather than being created during scene loading
            TouchInput touchInput = Singleton<TouchInput>.Instance;

            // Removed again in OnDestroy.
            ProfileEvents.OnSoomlaProfileInitialized += ShowAppStartDialog;

            // The returned disposers are kept so OnDestroy can release them.
            _questUIDisposer = Singleton<QuestUIManager>.Instance.Initialize();
            if (_worldMapController != null) {
                _worldMapStatesDisposer = _worldMapController.stateController.Initialize();
            }
        }

        void Start() {
            Singleton<ViewPresentationManager>.Instance.Initialize();

            // In the level editor only the view manager is initialised; no state transition or
            // service setup happens.
            if (inLevelEditor) {
                return;
            }

            // A player with no progress on level 1 goes straight into level 1 of world 1, and
            // rotation defaults to what the device size allows.
            if (!Singleton<PuzzleLevelProgressDictionary>.Instance.HasProgress(1)) {
                // Transition into the first level
                TransitionToGame(1, 1);
                SetupFirstTimeRotationSettings();
            } else {
                _shouldLoadWorldMapView = true;
                List<int> furthestCompletedLevels = Singleton<PuzzleLevelDataDictionary>.Instance.FurthestLevels(Singleton<PuzzleLevelProgressDictionary>.Instance);
                if (!furthestCompletedLevels.IsEmpty()) {
                    // The furthest level is capped at the highest level in any world. If the list
                    // is empty, _levelIdToOpen stays as it was.
                    _levelIdToOpen = Math.Min(furthestCompletedLevels[0], Singleton<Worlds>.Instance.HighestLevelIdInWorlds());
                }
                StateMachineUtils.TransitionToState(_animator, ApplicationStateBehaviourMap.stateName);
            }
            
            // The reporter and assistant are registered before downloading starts.
            Singleton<PackageManager>.Instance.RegisterPackageReporter( new AppPackageReporter() );
            Singleton<PackageManager>.Instance.RegisterPackageManagerAssistant( new DefaultPackageManagerAssistant() );
            Singleton<PackageManager>.Instance.StartDownloading();

            RewardedVideoAdsRewardsManagerFactory.SetRewardedVideoAdsRewardsManager(RewardedVideoAdsRewardsManagerFactory.GEM_REWARD, new AppRewardedVideoAdsGemRewardManager());
            RewardedVideoAdsRewardsManagerFactory.SetRewardedVideoAdsRewardsManager(RewardedVideoAdsRewardsManagerFactory.ITEM_REWARD, new AppRewardedVideoAdsItemRewardManager());
            // Ad playback and interstitial managers are installed only when the ad provider
            // reports support; the reward managers are always installed.
            if (FyberAdsManager.Instance.IsSupported()) {
                RewardedVideoAdsPlaybackManagerFactory.SetRewardedVideoAdsPlaybackManager(new FyberRewardedAdsPlaybackManager());
                InterstitialAdsManagerFactory.SetInterstitialAdsManager(new FyberInterstitialAdsManager());
            }
            InterstitialAdsConfig.PostLoginSetup();

            Singleton<PushNotificationManager>.Instance.RegisterLocalNotificationCollector(new AppLocalNotificationCollector());
            InGameDebugMenuListener.Instance.Initialize();

            // If auto social platform login is enabled then log in the user
            if(AppConstants.Instance.AutoLoginSocialPlatform()) {
                SocialPlatformUtils.Instance.Authenticate();
            }

            ShowSaleDialog();

            // The notices the login brought, then those of each later update.
            DisplayNotices.Instance.PresentNotices();
            // Later context updates present notices again through HandleOnGameContextUpdated.
            GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
        }

        private void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys) {
            // Only updates that include the "DisplayNotices" key present notices.
            if (updatedKeys.ContainsKey("DisplayNotices")) {
                DisplayNotices.Instance.PresentNotices();
            }
        }

        /// <summary>
        /// On a first launch, rotation is enabled exactly when RotationAvailable is true.
        /// </summary>
        void SetupFirstTimeRotationSettings() {
            if (UserInfo.IsAvailable()) {
                UserInfo.Instance.RotationEnabled = RotationAvailable;
            }
        }

        #region Dialogs

        /// <summary>
        /// Unsubscribes both static handlers so the static events hold no reference to this
        /// destroyed object.
        /// </summary>
        protected override void OnDestroy() {
            ProfileEvents.OnSoomlaProfileInitialized -= ShowAppStartDialog;
            GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;

            if (_questUIDisposer != null) {
                _questUIDisposer.Dispose();
            }

            if (_worldMapStatesDisposer != null) {
                _worldMapStatesDisposer.Dispose();
            }
        }

        private void ShowAppStartDialog() {
            AppFacebookHelper.Instance.ShowAppStartDialog();
        }

        /// <summary>
        /// Nothing happens when no sale product is configured.
        /// </summary>
        private void ShowSaleDialog() {
            if(String.IsNullOrEmpty(AppConstants.Instance.SaleProductId)) return;

            // A missing key reads as 0, so the dialog can show on the first run.
            int lastShownTime = PlayerPrefs.GetInt(_SALE_DIALOG_COOLDOWN_KEY);
            long now = TimeUtils.UnixTime;

            // Still cooling down while last shown plus cooldown is after now. Example: last 1000,
            // cooldown 3600, now 4000 gives 4600 > 4000, so the dialog is skipped.
            if (lastShownTime + AppConstants.Instance.SaleDialogCooldown > now) return;
            // The time is saved before the product list arrives, so the cooldown starts even if no
            // matching product is found.
            PlayerPrefs.SetInt(_SALE_DIALOG_COOLDOWN_KEY, (int)now);

            StoreProductManager.Instance.RequestStoreProductList(
                delegate (IStoreProduct[] productList) {
                    // Only the first product whose id matches is shown, using the "SaleDialog"
                    // prefab with Background presentation.
                    for (int i = 0; i < productList.Length; i++) {
                        IStoreProduct product = productList[i];
                        if (product.ProductId.Equals(AppConstants.Instance.SaleProductId)) {
                            FavorPackage fp = new FavorPackage(product);
                            CurrencySinglePackageController c = new CurrencySinglePackageController(fp);
                            c.prefabName = "SaleDialog";
                            CurrencySinglePackageController.Present(c, ViewPresentation.Background);
                            break;
                        }
                    }
                });

        }

        #endregion

        public void TransitionToGame(int levelId, int worldId) {
            PuzzleLevelDataDictionary levelData = Singleton<PuzzleLevelDataDictionary>.Instance;
            AppLevelDataMessage levelDataMessage = levelData[levelId] as AppLevelDataMessage;
            // Returns without changing state if the level is not an AppLevelDataMessage.
            if (levelDataMessage == null) {
                return;
            }
            TransitionToGame(levelDataMessage, worldId);
        }

        public void TransitionToGame(AppLevelDataMessage levelDataMessage, int worldId) {
            _shouldLoadWorldMapView   = true;
            _selectedLevelData        = levelDataMessage;
            _selectedLevelWorldId     = worldId;

            // The Game state's behaviour then calls SetupGame, which reads the fields stored
            // above.
            StateMachineUtils.TransitionToState(_animator, ApplicationStateBehaviourGame.stateName);
        }

        public void TransitionToMap(int levelIdCompleted, int levelIdToGoTo, bool justFinishedNewLevel, bool shouldReplay, bool shouldOpenDialog = true) {

            // The map controller is told about the completion first; the branches below only
            // choose what _levelIdToOpen becomes.
            _worldMapController.CompleteLevel(levelIdCompleted, justFinishedNewLevel, levelIdToGoTo, shouldReplay, shouldOpenDialog);

            if (justFinishedNewLevel) {
                AppLevelDataMessage nextLevel = Singleton<AppLevelDataDictionary>.Instance[levelIdToGoTo] as AppLevelDataMessage;
                AppLevelDataMessage currentLevel = Singleton<AppLevelDataDictionary>.Instance[levelIdCompleted] as AppLevelDataMessage;
                int currentBonusLevelPage = currentLevel.levelData.pageId;
                int targetBonusLevelPage = currentBonusLevelPage;

                // A next level with pageId > 0 sets the target page to that page. Otherwise
                // levelIdToGoTo falls back to the completed level.
                if(nextLevel != null && nextLevel.levelData != null && nextLevel.levelData.pageId > 0) {
                    targetBonusLevelPage = nextLevel.levelData.pageId;
                }
                else { // Advancing to the next main storyline level
                    levelIdToGoTo = levelIdCompleted;
                }

                // _levelIdToOpen is set only when the page does not change. Example: completing a
                // page-0 level whose next level is also page 0 opens the completed level; if the
                // next level is on page 2, _levelIdToOpen is left as it was.
                if(currentBonusLevelPage == targetBonusLevelPage) {
                    _levelIdToOpen = levelIdToGoTo;
                }
            }
            else if (shouldReplay) {
                _levelIdToOpen = levelIdCompleted;
            }
            else {
                _levelIdToOpen = levelIdToGoTo;    
            }
            
            StateMachineUtils.TransitionToState(_animator, ApplicationStateBehaviourMap.stateName);
        }

        public bool IsCurrentState(string stateName) {
            // Compares the short name hash of the current state on layer 0 only.
            return _animator.GetCurrentAnimatorStateInfo(0).shortNameHash == Animator.StringToHash(stateName);
        }

        #region Transition Functions
        public IEnumerator WorldMapLoadCompletionCoroutine() {
            return _worldMapController.PrefabLoadingCompleted();
        }

        public IEnumerator GameLoadCompletionCoroutine() {
            // The loading screen waits on this coroutine; SetupGame(false) starts the same method
            // itself with 0.
            return _gameController.LoadingCompleted( 1.5f );
        }

        public void SetupGame(bool waitForLoad) {
            // On low-tier devices all loaded audio is unloaded first, then the game sounds are
            // queued again.
            if (ShouldSaveMemory()) {
                Singleton<AudioController>.Instance.UnloadAll();
            }

            PrewarmSounds();
            // The game is activated before the map is hidden, and the background is chosen from
            // the world and the level's goal type.
            SetGameActive(true);
            SetWorldMapActive(false);
            _gameController.SetupBackgroundForWorld(_selectedLevelWorldId, _selectedLevelData.appLevel.goal.levelType);
            _gameController.SetupForLevel(_selectedLevelData);

            OnApplicationDidEnterGame();

            // When waitForLoad is true, the caller runs LoadingCompleted, as the loading screen
            // does through GameLoadCompletionCoroutine.
            if (!waitForLoad) {
                Singleton<ApplicationController>.Instance.StartCoroutine( _gameController.LoadingCompleted( 0 ) );
            }
        }

        public void SetupMap() {
            ResetMemory();

            // Stopping and emptying the queue drops any sound prewarming left from the game.
            asyncProcessor.Active = false;
            asyncProcessor.Clear();
            
            if (ShouldSaveMemory()) {
                Singleton<AudioController>.Instance.UnloadAll();
            }
            SetGameActive(false);
            SetWorldMapActive(true);
            // Loads the map at _levelIdToOpen, capped to the highest level in the worlds, with
            // each of LoadLevel's flags passed as false.
            _worldMapController.LoadLevel(Math.Min(_levelIdToOpen, Singleton<Worlds>.Instance.HighestLevelIdInWorlds()), false, false, false);
            // The replay event's levels follow the player's progress on the map.
            Belsavel.ReplayEvent.ReplayEventManager.Instance.UpdateReplayLevelSet();

            OnApplicationDidEnterMap();
        }

        public void ScrollToLevel(int levelIdToOpen = 0, bool openDialog = false, bool ignoreCurrentLevelId = false) {
            // A positive argument replaces the stored level; 0 keeps it. Nothing loads while the
            // stored level is 0.
            if(levelIdToOpen > 0) {
                _levelIdToOpen = levelIdToOpen;
            }

            if(_levelIdToOpen > 0) {
                _worldMapController.LoadLevel(Math.Min(_levelIdToOpen, Singleton<Worlds>.Instance.HighestLevelIdInWorlds()), openDialog, true, ignoreCurrentLevelId);
            }
        }

        public void GoToWorld(int worldId) {
            if(worldId > 0) {
                _worldMapController.GoToWorld(worldId);
            }
        }

        /// <summary>
        /// After the map has been set up we can open the level that was beaten
        /// </summary>
        /// <param name="openDialog"></param>
        public void OpenLevelOnMap(bool openDialog = false) {
            // The permission check runs first. The level is then opened and cleared, so a repeated
            // call does nothing until a new level is set.
            CheckForPushNotificationPermissions(_worldMapController.GetLastUnlockedLevelId());
            if (_levelIdToOpen > 0 ) {
                _worldMapController.OpenLevel(_levelIdToOpen, openDialog, false);
            }
            
            _levelIdToOpen = 0;
        }

        public void OpenCollectionsBook() {
            // Needs _worldMapViewController, which is only created when the map is shown while
            // _shouldLoadWorldMapView is true.
            _worldMapViewController.PressedCollectionButton(_worldMapController.CurrentWorldId);
        }

        public GameObject QuestSliderHolder() {
            return _worldMapViewController.QuestSliderHolder();
        }

        #endregion

        #region Prompt push notification permissions
        //====================================================================================================
        /// <summary>
        /// Push Notifications can be a more effective  - call this instead to handle prompting user
        ///<para>/by considering when would be the best time to prompt based on app's current state</para>
        /// </summary>
        //====================================================================================================
        public void CheckForPushNotificationPermissions(int levelId) {
            // With no energy, the energy-based prompt is used; otherwise the level-based check
            // runs.
            if (Singleton<EnergyManager>.Instance.Energy() == 0)
                CheckEnergyForPushNotificationPermissions(Singleton<EnergyManager>.Instance.Energy());
            else
                CheckLevelForPushNotificationPermissions(levelId);
        }

        private void CheckLevelForPushNotificationPermissions(int level) {
        }

        private void CheckEnergyForPushNotificationPermissions(int energy) {
            // The prompt shows at most once, because the PlayerPrefs flag is set right after it.
            if (energy == 0 && !PlayerPrefsX.GetBool("ShowedPromptDueToNoEnergy")) {
                Singleton<PushNotificationManager>.Instance.PromptForNotificationPermissions();
                PlayerPrefsX.SetBool("ShowedPromptDueToNoEnergy", true);
            }
        }

        #endregion

        #region Memory Saving

        public static bool ShouldSaveMemory() {
            bool result = false;
            // Only a Low device tier saves memory; false when AppConstants is not available.
            if (AppConstants.Instance != null && AppConstants.IsAvailable()) {
                result = AppConstants.Instance.DeviceTier == AssetQuality.Low;
            }
            return result;
        }

        public void PrewarmSounds() {
            // The queue is deactivated and emptied before the board and win sounds are queued.
            asyncProcessor.Active = false;
            asyncProcessor.Clear();

            asyncProcessor.AddProcess(new AudioLoadingProcess("sfx_board_swap.wav"));
            asyncProcessor.AddProcess(new AudioLoadingProcess("sfx_board_nomatch.wav"));
            asyncProcessor.AddProcess(new AudioLoadingProcess("sfx_board_match_chain_1.wav"));
            asyncProcessor.AddProcess(new AudioLoadingProcess("sfx_board_match_chain_2.wav"));
            asyncProcessor.AddProcess(new AudioLoadingProcess("sfx_board_match_chain_3.wav"));
            asyncProcessor.AddProcess(new AudioLoadingProcess("sfx_board_match_chain_4.wav"));
            asyncProcessor.AddProcess(new AudioLoadingProcess("sfx_board_piece_fall.wav"));
            asyncProcessor.AddProcess(new AudioLoadingProcess("sfx_board_matchspecial.wav"));
            asyncProcessor.AddProcess(new AudioLoadingProcess("sfx_board_special_blaster.wav"));
            asyncProcessor.AddProcess(new AudioLoadingProcess("sfx_board_special_bomb.wav"));

            asyncProcessor.AddProcess(new AudioLoadingProcess("bg_level_win.wav"));
        }

        public static void ResetMemory() {
            // On low-tier devices, clears the object pool and matched-tile registry, then forces a
            // garbage collection.
            if (ShouldSaveMemory()) {
                Singleton<ObjectPool>.Instance.Clear(true);
                Belsavel.Game.MatchedTiles.Registry.ClearFromMemory();
                GC.Collect();
            }
        }
        #endregion
    }
}
