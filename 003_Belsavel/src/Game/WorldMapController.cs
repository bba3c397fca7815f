/*
 * Drives a horizontally scrolling world map that shows one world at a time as the single cell of a
 * table view. It loads that world's prefab, places level nodes and scenes on it, and scrolls to
 * the player's level. LoadLevel and the tap and event-world methods go through TransitionToWorld,
 * which steps down to a downloaded world. LoadWorldData then sets _currentWorldId and hands the
 * table this controller as data source, or clears it, so the cell is built in
 * GetCellForIndexInTableView. When the prefab arrives, its callback sets up nodes, marks the map
 * loaded, scrolls, and starts the end-of-level state machine, or leaves that start to OnEnable.
 * The state controller calls back into the fly, unlock-particle and node-update methods, and the
 * coroutines report completion through HandleStateCompleted.
 */
using System.Linq;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Levels;
using Belsavel.Puzzle;
using Belsavel.UI;
using System.Collections.Generic;
using System.Collections;
using System;
using Belsavel.Audio;

namespace Belsavel.Game
{
	/// <summary>
	/// Acts as its own table data source, with exactly one cell: the whole current world, which the
	/// table scrolls across.
	/// </summary>
	public class WorldMapController : MonoBehaviour, ITableViewDataSource {
		// What the HUD over the map shows: a normal world, a limited-time event's world or the King of the Hill world while
		// the map is shown; Expanded while a level is expanded over the hidden map.
		public enum WorldMapHUDState {
			WorldMapHUDStateNormalWorld,
			WorldMapHUDStateLimitedTimeWorld,
			WorldMapHUDStateKingOfTheHillWorld,
			Expanded
		}
		
		/// <summary>
		/// Starts with an empty handler so it can be raised with no null check; the bool is the
		/// map's active flag, or false when raised from SetWorldMapHUDState.
		/// </summary>
		public event System.Action<WorldMapHUDState, bool> WorldMapHUDStateUpdated = delegate { };
		
		// Raised for a newly completed level with the level ids of the world shown.
		public event System.Action<int, int[]> LevelCompleted = delegate { };
		
		private WorldMapHUDState _currentWorldMapHUDState = WorldMapHUDState.WorldMapHUDStateNormalWorld;
		
		/// <summary>
		/// While the map is inactive this reports Expanded, but the stored world state is kept, so
		/// it is reported again once the map is reactivated.
		/// </summary>
		public WorldMapHUDState CurrentWorldMapHUDState {
			get {
				return _isActive ? _currentWorldMapHUDState : WorldMapHUDState.Expanded;
			}
		}
		
		/// <summary>
		/// Reads the stored field, not CurrentWorldMapHUDState, so it still reports an event world
		/// while the map is inactive.
		/// </summary>
		public bool IsInSpecialWorld() {
			return _currentWorldMapHUDState != WorldMapHUDState.WorldMapHUDStateNormalWorld;
		}
		
		public bool Interactable {
			get {
				return _allowWorldMapInteractions;
			}
		}
		
		/// <summary>
		/// True from LoadWorldData, a memory release or a level-data growth until the prefab load
		/// callback sets _doneLoadingMap.
		/// </summary>
		public bool IsLoadingMap() {
			return !_doneLoadingMap;
		}
		
		private int _currentLevelId;
		/// <summary>
		/// -1 means no world has been loaded yet; MapIsActive plays no music while it is -1.
		/// </summary>
		private int _currentWorldId = -1; 
		/// <summary>
		/// Level to scroll to and open once another world's prefab finishes loading; 0 means none.
		/// Cleared by StartStateMachine and by deactivating the map.
		/// </summary>
		private int _pendingLevelId;
		
		private bool _doneLoadingMap;
		/// <summary>
		/// While true, UpdateCurrentLevelNode skips its picture-only shortcut and refreshes the
		/// node fully; UpdateNode clears it.
		/// </summary>
		private bool _shouldUpdateLevelNode = true;
		private bool _allowWorldMapInteractions = true;
		/// <summary>
		/// Set when the prefab finishes loading while this object is inactive, so that OnEnable
		/// starts the state machine instead.
		/// </summary>
		private bool _shouldStartStateMachine;
		
		private bool _isActive = true;
		
		private const float WORLD_PREFAB_WIDTH_PORTRAIT = 3150f;
		private const float WORLD_PREFAB_PERCENTAGE_DIFFERENTIAL = 1.18f; // Worlds after the 1st world are 18% wider
		private const float WORLD_PREFAB_HEIGHT = 1336f;

		public RectTransform worldMapTableTransform;
		public WorldMapStateController stateController;

		[SerializeField]
		private HorizontalTableView _tableView;
		
		private int[] _levelIds;
		/// <summary>
		/// One cached instance is yielded every frame by PrefabLoadingCompleted instead of
		/// allocating a new one each frame.
		/// </summary>
		private WaitForEndOfFrame _waitForEndOfFrameEnumerator = new WaitForEndOfFrame();
		
		private const float CURRENT_NODE_PARTICLES_SCALE = 1;
		private const float CURRENT_NODE_PARTICLES_SCALE_MIN = 0.01f;
		
		/// <summary>
		/// Also the smallest distance that ScrollTableViewHorizontally bothers to animate.
		/// </summary>
		private const float ANIMATED_SCROLL_SPEED_MAX = 10; // 10 is relatively fast
		
		/// <summary>
		/// Built lazily from the level dictionary on first read; OnGameContextUpdated replaces it
		/// when more level ids arrive.
		/// </summary>
		public int[] LevelIds {
			get {
				if(_levelIds == null) {
					_levelIds = Singleton<PuzzleLevelDataDictionary>.Instance.AllLevelIds().ToArray();
				}
				return _levelIds;
			}
		}

		public bool MapIsActive {
			get {
				return _isActive;
			}
			// Deactivating drops any pending level and, when
			// ApplicationController.ShouldSaveMemory is true, clears the table and marks the map
			// as not loaded. Activating restarts the music only once some world has been loaded.
			// Both cases notify the HUD, which gets Expanded while the map is inactive.
			set {
				_isActive = value;
				if(!_isActive) {
					_pendingLevelId = 0; // Clear any Pending Levels
					if (ApplicationController.ShouldSaveMemory()) {
                        _doneLoadingMap = false; // If starting a new level, release all the resources
                        _tableView.ClearTable(); // If starting a new level, release all the resources
                    }
				}
				
				if(_isActive && _currentWorldId != -1) {
					Singleton<AudioController>.Instance.PlayBGMusic("bg_world_1.wav", false, true);
				}
				WorldMapHUDStateUpdated(CurrentWorldMapHUDState, _isActive);
			}
		}
		
		public int CurrentWorldId {
			get { return _currentWorldId; }
		}
		
		#region ITableViewDataSource implementation
		int ITableViewDataSource.GetNumberOfCellsForTableView(TableViewBase tableView) {
			return 1;
		}
		
		/// <summary>
		/// Worked example: base 3150; in landscape on a 1000 px wide screen, 180 * 1000 / 640 is
		/// integer division, giving 281, so 2869; for world 2 or later, times 1.18 gives about
		/// 3385.4.
		/// </summary>
		UnityEngine.Vector2 ITableViewDataSource.GetSizeForCellInTableView(TableViewBase tableView, int index) {
			var width = WORLD_PREFAB_WIDTH_PORTRAIT;
			
			// Scale World to landscape, if necessary.
			if(DeviceUtils.IsGameLandscapeOrientation()) {
				width -= 180 * Screen.width / 640;
			}
			
			// Make worlds > 1 wider to account for the extra levels and campaigns
			if(_currentWorldId > 1) {
				width *= WORLD_PREFAB_PERCENTAGE_DIFFERENTIAL; // Worlds after the 1st world are 18% wider
			}
			
			return new UnityEngine.Vector2(width, WORLD_PREFAB_HEIGHT);
		}
		
		UnityEngine.GameObject ITableViewDataSource.GetCellForIndexInTableView(TableViewBase tableView, int index) {
			// With one cell the index is 0, so the name is WorldHolder_0. A reusable cell of that
			// name is returned as is, and only a new cell gets a prefab instantiated.
			var WORLD_MAP_NODE_BASE_NAME = "WorldHolder_";
			
			var cell = tableView.GetReusableCell(WORLD_MAP_NODE_BASE_NAME + index);
			
			if(cell == null) {
				cell = new GameObject(WORLD_MAP_NODE_BASE_NAME + index, new System.Type[] { typeof(RectTransform) });
				
				// The prefab name is taken from _currentWorldId now, but the load callback below
				// reads _currentWorldId when it runs.
				var prefabName = GetWorldPrefabName(_currentWorldId);
				var packageName = Worlds.PackageWorldKey(_currentWorldId);
				
				// The prefab loads if its package is downloaded or if no package exists for it.
				// Otherwise the missing-package view is shown, the cell stays empty and
				// _doneLoadingMap stays false.
				if(Singleton<PackageManager>.Instance.IsDownloaded(packageName) || // Prefab has been downloaded
				   !Singleton<PackageManager>.Instance.PackageExists(packageName)) // Prefab is part of the master (no download necessary)
				{
					PrefabLoader.InstantiateOnObject(cell, prefabName, delegate(GameObject loadedObject) {
						SetupLoadedWorldMap(loadedObject, _currentWorldId);
						_doneLoadingMap = true;
						
						if(gameObject.activeSelf) {
							// LoadLevel runs with openDialog true, so the pending level is
							// scrolled to and its start dialog opened now that the world matches.
							if(_pendingLevelId > 0) {
								// If when this map loads, another level id is pending, 
								// scroll there instead of the user's current level
								LoadLevel(_pendingLevelId, true);
							}
							else {
								// Example: furthest unlocked level 45 while this world's levels
								// end at 30 scrolls to node 30; a furthest level of 12 scrolls to
								// node 12.
								var highestLevel = GetLastUnlockedLevelId();
								var furthestLevelOnCurrentWorldMap = Singleton<Worlds>.Instance.LevelIdsInWorld(_currentWorldId).Max();
								if(highestLevel > furthestLevelOnCurrentWorldMap) {
									// If the user has jumped ahead multiple worlds, 
									// scroll to the furthest level on the current world map
									ScrollToLevelNode(furthestLevelOnCurrentWorldMap);
								}
								else {
									ScrollToLevelNode(highestLevel);
								}
							}
							
							// StartStateMachine also clears _pendingLevelId, so a pending level is
							// used once.
							StartStateMachine();
						}
						else {
							_shouldStartStateMachine = true;
						}
					});
				}
				else {
					MissingPackageViewController.Present(new MissingPackageViewController { packageName = packageName, worldMapController = this }, ViewPresentation.Immediate);
				}
			}
			
			return cell;
		}
		#endregion
		
		#region MonoBehaviour functions
		/// <summary>
		/// Seeds _currentLevelId with the furthest level, which LoadLevel and ScrollToLevelNode
		/// fall back to for invalid ids.
		/// </summary>
		void Start() {
			OnDeviceOrientationChanged();
			AddListeners();
			
			_currentLevelId = GetLastUnlockedLevelId();
		}
		
		/// <summary>
		/// Unsubscribes from the static context event and the orientation singleton, which would
		/// otherwise keep calling this destroyed controller.
		/// </summary>
		void OnDestroy() {
			RemoveListeners();
		}
		
		/// <summary>
		/// On the first enable this runs before Start, when the flag is still false.
		/// </summary>
		void OnEnable() {
			if(_shouldStartStateMachine) {
				StartStateMachine();
				_shouldStartStateMachine = false; // Don't allow the state machine to start randomly afterwards.
			}
		}
		#endregion		
		
		private string GetWorldPrefabName(int regionId) {
			// The "00" format pads to two digits: world 3 gives worldmap_03, world 12 gives
			// worldmap_12. TransitionToWorld appends ".prefab" to check the asset.
			return ("worldmap_" + regionId.ToString("00"));
		}
		
		#region DeviceOrientationChanged
		private void OnDeviceOrientationChanged() {
			// Only re-measures once LoadWorldData has set a data source, so the call from Start
			// does nothing before a world is loaded.
			if(_tableView.DataSource != null) {
				_tableView.NotifyCellDimensionsChanged(0);		
			}
		}
		#endregion
		
		#region GameContextController Listeners
		private void AddListeners() {
			GameContextController.OnGameContextUpdated += OnGameContextUpdated;
			
			Singleton<DeviceOrientationEventManager>.Instance.DeviceOrientationChanged += OnDeviceOrientationChanged;
		}

		private void RemoveListeners() {
			GameContextController.OnGameContextUpdated -= OnGameContextUpdated;

			Singleton<DeviceOrientationEventManager>.Instance.DeviceOrientationChanged -= OnDeviceOrientationChanged;
		}
		
		private void OnGameContextUpdated(Dictionary<string, object> updatedKeys) {
			// Acts only when level data changed and the id count grew: for example, 120 cached ids
			// and 130 now replaces the cache, clears the table and forces a full node update; 120
			// or fewer leaves everything alone.
			if(updatedKeys.ContainsKey("LevelDatas")) {
				var allLevelIds = Singleton<PuzzleLevelDataDictionary>.Instance.AllLevelIds();
				if(_levelIds == null || allLevelIds.Count > _levelIds.Length) {
					_levelIds = allLevelIds.ToArray();
					_doneLoadingMap = false;
					_shouldUpdateLevelNode = true;
					_tableView.ClearTable();
				}
			}
		}
		#endregion
		
		#region Level Loading
		/// <summary>
		/// An invalid id falls back to _currentLevelId. A level in another world switches worlds
		/// without a loading view. With setPendingLevelId, the load callback then scrolls to that
		/// level and opens it; otherwise it scrolls to the furthest level and openDialog is
		/// dropped. A level in the current world is scrolled to now and, with openDialog, opened
		/// through OpenLevel.
		/// </summary>
		public void LoadLevel(int levelId, bool openDialog = false, bool setPendingLevelId = false, bool ignoreCurrentLevelId = false) {
			if(!IsValidLevelId(levelId)) {
				levelId = _currentLevelId;
			}
			
			var worldIdForLevel = Singleton<Worlds>.Instance.WorldIdForLevelId(levelId);
			// Clamped to 1..NumberOfWorlds so an out-of-range world id still loads a real world; an event's world is kept.
			if(!Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventUtil.IsLimitedTimeEventWorld(worldIdForLevel)) {
				worldIdForLevel = Mathf.Clamp(worldIdForLevel, 1, Singleton<Worlds>.Instance.NumberOfWorlds());
			}
			if(_currentWorldId != worldIdForLevel) {
				if(setPendingLevelId) {
					_pendingLevelId = levelId;
				}
			
				TransitionToWorld(worldIdForLevel, false);
			}
			else {
				ScrollToLevelNode(levelId);
				if(openDialog) {
					OpenLevel(levelId, true, ignoreCurrentLevelId);
				}
			}
		}
		
		/// <summary>
		/// No progress for the level means it is locked: _currentLevelId is reset to 0 and a
		/// failure message is shown. Otherwise the dialog opens only when the level differs from
		/// _currentLevelId or ignoreCurrentLevelId is set, so reopening the same level does nothing
		/// by default.
		/// </summary>
		public void OpenLevel(int levelId, bool openDialog = false, bool ignoreCurrentLevelId = false) {
			var levelProgress = Singleton<PuzzleLevelProgressDictionary>.Instance.LevelProgressForLevel(levelId);
			if(levelProgress == null) {
				_currentLevelId = 0;
				var messageConstructor = new MessageViewController(Singleton<AppStrings>.Instance.StringForKey("DIALOG:HEADER_FAILURE"),
				                                                   Singleton<AppStrings>.Instance.StringForKey("LEVEL_LOCKED:MESSAGE"),
				                                                   "LevelLockedDialog");
				MessageViewController.Present(messageConstructor);
				return;
			}
			
			if(_currentLevelId != levelId) {
				_currentLevelId = levelId;
				
				// Prompt the User with Level Start Dialog
				if(openDialog) {
					PresentLevelStartDialog(levelId);
				}
			}
			else if(ignoreCurrentLevelId) {
				if(openDialog) {
					PresentLevelStartDialog(levelId);
				}
			}
		}
		
		/// <summary>
		/// The event fires only for new completions, with an empty array when the world has no
		/// level list.
		/// </summary>
		public void CompleteLevel(int levelId, bool newLevelCompleted, int nextLevel, bool shouldReplay, bool shouldOpenDialog) {
			stateController.CompleteLevel(levelId, newLevelCompleted, nextLevel, shouldReplay, shouldOpenDialog);
			if(newLevelCompleted) { LevelCompleted(levelId, Singleton<Worlds>.Instance.LevelIdsInWorld(_currentWorldId) ?? new int[0]); }
		}
		
		public void SetInteractable(bool interactable) {
			_allowWorldMapInteractions = interactable;
		}
		
		/// <summary>
		/// Refreshes the start node with the player's picture forced on and makes the end node
		/// non-interactable.
		/// </summary>
		public void UpdateLevelTransitionNodes(int startLevelId, int endLevelId) {
			UpdateNode(startLevelId, true);
			
			var endNode = WorldMapNodeFromLevelId(endLevelId);
			if(endNode != null) {
				endNode.nodeController.SetInteractable(false);
			}
		}
		
		/// <summary>
		/// Refreshes the node, forces the player's picture on and re-enables it;
		/// StartPlayUnlockNodeParticle calls this before the particle plays.
		/// </summary>
		public void ShowCurrentLevelNode(int levelId) {
			UpdateNode(levelId, true, true);
		}
		
		/// <summary>
		/// Example with a world of levels 1 to 30: furthest level 12 only refreshes the pictures on
		/// node 12. Furthest level 31 puts the picture on the exit transition node right of node
		/// 30, then UpdateNode(31) returns unchanged if node 31 is not on this map.
		/// </summary>
		public void UpdateCurrentLevelNode() {
			var lastUnlockedLevelId = GetLastUnlockedLevelId();

			if (_shouldUpdateLevelNode == false) {
				// Determine if we should do a full update of the level node
				
				// Find the largest level on the world map
				var levelIdsInWorld = Singleton<Worlds>.Instance.LevelIdsInWorld(_currentWorldId);
				var maxLevelIdInWorld = 0;
				if(levelIdsInWorld != null && levelIdsInWorld.Length > 0) {
					maxLevelIdInWorld = levelIdsInWorld.Max();
				}
				
				if(lastUnlockedLevelId < maxLevelIdInWorld) {
					// If the furthest level is not the last level in the world,
					// only update my picture, without refreshing the level node.
					var currentNode = WorldMapNodeFromLevelId(lastUnlockedLevelId);
					if(currentNode != null) {
						currentNode.nodeController.SetupPictures(false);
					}
					
					return;
				}

				// Otherwise update my picture on the exit transition node
				var maxLevelNode = WorldMapNodeFromLevelId(maxLevelIdInWorld);
				if(maxLevelNode != null) {
					var transitionNode = ExitTransitionNode(maxLevelNode.gameObject.transform.position.x);
					if(transitionNode != null) {
						transitionNode.SetupMyPicture();
					}
				}
			}
			
			// Fully refresh the level node
			UpdateNode(lastUnlockedLevelId, false);
		}
		
		/// <summary>
		/// A missing node returns early and leaves _shouldUpdateLevelNode set, so the next
		/// UpdateCurrentLevelNode tries a full refresh again.
		/// </summary>
		public void UpdateNode(int levelId, bool forceShowMyPicture, bool forceEnable = false) {
			var levelNode = WorldMapNodeFromLevelId(levelId);
			if(levelNode == null) {
				return;
			}
			
			levelNode.nodeController.RefreshView();
			levelNode.nodeController.SetupPictures(forceShowMyPicture);
			
			_shouldUpdateLevelNode = false;
			
			if(forceEnable) {
				levelNode.nodeController.SetInteractable(true);
			}
		}
		#endregion
		
		#region Presenting Level Starting Dialog
		/// <summary>
		/// The only filter is IsValidLevelId; a locked level still gets the dialog, with null
		/// progress.
		/// </summary>
		public void PresentLevelStartDialogIfNecessary(int levelId) {
			if(!IsValidLevelId(levelId)) {
				return;
			}
			
			PresentLevelStartDialog(levelId);
		}
		/// <summary>
		/// Progress is null for a level with no progress and is passed on as null.
		/// OnLevelNodeTapped calls this directly, with no lock check.
		/// </summary>
		public void PresentLevelStartDialog(int levelId) {
			var levelProgress = Singleton<PuzzleLevelProgressDictionary>.Instance.LevelProgressForLevel(levelId);
			var levelProgressMessage = (levelProgress == null ? null : levelProgress.LevelProgress);
			
			var constructor = new LevelStartViewController();
			constructor.worldId = Singleton<Worlds>.Instance.WorldIdForLevelId(levelId);
			constructor.levelDataMessage = Singleton<AppLevelDataDictionary>.Instance[levelId];
			constructor.levelProgress = levelProgressMessage;
			
			LevelStartViewController.Present(constructor, ViewPresentation.Background);
		}
		#endregion
		
		#region World Transitions
		/// <summary>
		/// Always shows the loading view and leaves the HUD state as it is.
		/// </summary>
		public void GoToWorld(int worldIdToLoad) {
			TransitionToWorld(worldIdToLoad, true);
		}
		
		// An event world is shown like any other world, with the HUD of its event; leaving it returns to the world of the player's furthest level.
		public void OnSpecialEventWorldTapped(int worldId) {
			bool kingOfTheHill = Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventUtil.IsKingOfTheHillWorldByWorldId(worldId);
			SetWorldMapHUDState(kingOfTheHill ? WorldMapHUDState.WorldMapHUDStateKingOfTheHillWorld : WorldMapHUDState.WorldMapHUDStateLimitedTimeWorld);
			TransitionToWorld(worldId, true);
		}

		public void OnLeaveSpecialEventWorldTapped() {
			SetWorldMapHUDState(WorldMapHUDState.WorldMapHUDStateNormalWorld);
			// Index 0 is the same first furthest level that GetLastUnlockedLevelId returns.
			var highestLevel = Singleton<PuzzleLevelDataDictionary>.Instance.FurthestLevels(Singleton<PuzzleLevelProgressDictionary>.Instance)[0];
			TransitionToWorld(Singleton<Worlds>.Instance.WorldIdForLevelId(highestLevel), true);
		}

		private void SetWorldMapHUDState(WorldMapHUDState state) {
			_currentWorldMapHUDState = state;
			WorldMapHUDStateUpdated(state, false);
		}

		/// <summary>
		/// The HUD state set by the event-world methods stays changed even when this returns early
		/// for the current world.
		/// </summary>
		private void TransitionToWorld(int worldIdToLoad, bool showLoadingView) {
			// Don't do anything if the you are already on the prompted for world
			if(worldIdToLoad == _currentWorldId) {
				return;
			}
			
			// The step-down stops at world 1, which is loaded even if its asset check fails.
			while(!Singleton<AssetManager>.Instance.IsAssetDownloaded(GetWorldPrefabName(worldIdToLoad) + ".prefab") && worldIdToLoad > 1) {
				// If the world being transitioned to is not downloaded, 
				// go to the next downloaded world. For example, if world 
				// 3 is on the update, but the user clicked from world 1
				// to world 2, only transition to world 2
				worldIdToLoad--;
			}
			
			if(showLoadingView) {
				// Cleared before the view is shown so that PrefabLoadingCompleted waits for the
				// new world rather than seeing the old world's flag.
				_doneLoadingMap = false;
				LoadingFullScreenViewController loading = new LoadingFullScreenViewController(PrefabLoadingCompleted(), 
					delegate() {
					LoadWorldData(worldIdToLoad);
				}, null, null);
				LoadingFullScreenViewController.Present(loading);
			}
			else {
				LoadWorldData(worldIdToLoad);
			}
		}
		#endregion
		
		private bool IsValidLevelId(int levelId) {
			// A level is valid when positive and mapped by Worlds to a world, -1 meaning none.
			return levelId > 0 && Singleton<Worlds>.Instance.WorldIdForLevelId(levelId) != -1;
		}
		
		#region Next Level Node
		/// <summary>
		/// Falls back to the first known level id when there is no progress yet.
		/// </summary>
		public int GetLastUnlockedLevelId() {
			var furthestLevels = Singleton<PuzzleLevelDataDictionary>.Instance.FurthestLevels(Singleton<PuzzleLevelProgressDictionary>.Instance);
			if(furthestLevels.Count > 0) {
				return furthestLevels[0]; // It is a list in the case of created levels which have overlapping level numbers
			}
			
			return LevelIds[0];
		}
		#endregion
		
		#region Asset Downloading & Initialization
		/// <summary>
		/// Taps are ignored while SetInteractable(false) is in effect.
		/// </summary>
		public void OnNextWorldNodeTapped(int worldId) {
			if(!_allowWorldMapInteractions) {
				return;
			}
			
			TransitionToWorld(worldId, true);
		}
		
		public void OnLevelNodeTapped(int levelId) {
			if(!_allowWorldMapInteractions) {
				return;
			}
			
			PresentLevelStartDialog(levelId);
		}
		
		/// <summary>
		/// Handed to the loading view by TransitionToWorld; it polls at each frame end until the
		/// load callback sets _doneLoadingMap, then updates the current level node.
		/// </summary>
		public IEnumerator PrefabLoadingCompleted() {
			while(!_doneLoadingMap) {
				yield return _waitForEndOfFrameEnumerator;
			}
			
			UpdateCurrentLevelNode();
		}
		
		private void LoadWorldData(int worldId) {
			// Set before the table is touched because GetSizeForCellInTableView and
			// GetCellForIndexInTableView read it.
			_currentWorldId = worldId;
			Singleton<AudioController>.Instance.PlayBGMusic("bg_world_1.wav", false, true);
			
			_doneLoadingMap = false;
			if(_tableView.DataSource != this) {
				_tableView.DataSource = this;
			}
			else {
				_tableView.ClearTable();
			}
		}

		private void SetupLoadedWorldMap(GameObject worldMapObject, int worldId) {
			// Level placeholders are taken only from immediate children, while scenes are searched
			// at any depth.
			var levelNodes = worldMapObject.GetComponentsInImmediateChildren<LevelNodePlaceholderIndex>();
			LoadLevelNodes(levelNodes, worldId);
			// The world's scenes by their levels: a scene is unlocked with its level (the player has progress there).
			foreach(var vignette in worldMapObject.GetComponentsInChildren<WorldMapVignetteController>()) {
				vignette.Setup(Singleton<WorldMapVignettes>.Instance.Vignettes.GetValueOrDefault(vignette.levelId), 0, Singleton<PuzzleLevelProgressDictionary>.Instance.LevelProgressForLevel(vignette.levelId) != null);
			}
		}

		/// <summary>
		/// Placeholders are used in child order and stop at the world's level count: 35
		/// placeholders and 30 ids give nodes to the first 30. Each node's level id comes from its
		/// placeholder; the world's list only caps the count.
		/// </summary>
		private void LoadLevelNodes(LevelNodePlaceholderIndex[] levelNodes, int worldId) {
			var levelIdsInWorld = Singleton<Worlds>.Instance.LevelIdsInWorld(worldId);
			for(var levelNodeIndex = 0; levelNodeIndex < levelNodes.Length; levelNodeIndex++) {
				if(levelNodeIndex >= levelIdsInWorld.Length) {
					break;
				}
				
				var levelId = levelNodes[levelNodeIndex].levelId;
				LoadLevelNode(levelNodes[levelNodeIndex].gameObject, worldId, levelId);
			}
		}

		/// <summary>
		/// With no node the unlock state completes at once. Otherwise the unlock effect is spawned
		/// on the node, moved to the WorldMap layer and sorting layer, and the state completes
		/// after a fixed 1.5 s, whether or not the effect has loaded.
		/// </summary>
		IEnumerator PlayUnlockNodeParticle(int levelId) {
			var node = WorldMapNodeFromLevelId(levelId);
			
			if(node == null) {
				stateController.HandleStateCompleted(WorldMapState.WorldMapStateUnlockLevel);
				yield break;
			}
			PrefabLoader.InstantiateOnObject(node.gameObject, "Map_node_unlock", delegate(GameObject loadedObject) {
				if(loadedObject != null) {
					loadedObject.SetLayerRecursively("WorldMap", null);
					loadedObject.SetSortingLayerInChildren("WorldMap");
				}
			});
			
			yield return new WaitForSeconds(1.5f);
			
			stateController.HandleStateCompleted(WorldMapState.WorldMapStateUnlockLevel);
		}

		private void LoadLevelNode(GameObject emptyNode, int worldId, int levelId) {
			// Clears the placeholder so a reload does not stack node views; the WorldMapNode added
			// below is what WorldMapNodeFromLevelId finds.
			emptyNode.DestroyAllChildren();

			var nodeController = new LevelNodeController(levelId, emptyNode, this);
			LevelNodeController.Present(nodeController);

			var node = emptyNode.GetOrAddComponent<WorldMapNode>();
			node.levelId = levelId;
			node.worldId = worldId;
			node.nodeController = nodeController;
		}
		#endregion

		#region Scrolling World Map
		/// <summary>
		/// Treats the node's x as measured from the cell's centre. Example: cell width 3150,
		/// viewport 1000, node x -500 gives -500 + 1575 - 500 = 575. Only x is used by callers.
		/// </summary>
		private UnityEngine.Vector2 GetScrollPositionForLevelNode(GameObject levelNode) {
			var sizeForCell = _tableView.DataSource.GetSizeForCellInTableView(_tableView, 0);
			var childPosition = levelNode.transform.localPosition;
			
			var centeredPosition = childPosition.x + sizeForCell.x / 2.0f - worldMapTableTransform
				.rect.width / 2.0f;
			
			return new UnityEngine.Vector2(centeredPosition, levelNode.transform.localPosition.y);
		}
		
		/// <summary>
		/// Does nothing when the level belongs to another world or has no node. The direct path
		/// sets ScrollX unclamped, while the animated path clamps it.
		/// </summary>
		public void ScrollToLevelNode(int levelId, bool animate = false) {
			if(!IsValidLevelId(levelId)) {
				levelId = _currentLevelId;
			}
			
			var worldIdForLevel = Singleton<Worlds>.Instance.WorldIdForLevelId(levelId);
			if(_currentWorldId == worldIdForLevel) {
				var node = WorldMapNodeFromLevelId(levelId);
				if(node == null) {
					return;
				}
				var scrollPosition = GetScrollPositionForLevelNode(node.gameObject);
				if(animate) {
					StartCoroutine(ScrollTableViewHorizontally(scrollPosition.x));
				}
				else {
					_tableView.ScrollX = scrollPosition.x;
				}
			}
		}
		
		/// <summary>
		/// Each frame a distance over 10 moves by 10 and a smaller one by half. From 100 to 40:
		/// steps of 10 reach 50, then 5, 2.5 and so on until within 0.1, then it snaps to 40.
		/// Reaching either bound ends the loop. A distance under 10 returns at once and leaves
		/// ScrollX unchanged.
		/// </summary>
		private IEnumerator ScrollTableViewHorizontally(float scrollX) {
			scrollX = Mathf.Clamp(scrollX, 0, _tableView.ScrollableWidth);
			float deltaX = _tableView.ScrollX - scrollX;
			
			// If change in position is small, then don't bother animating
			if(Math.Abs(deltaX) < ANIMATED_SCROLL_SPEED_MAX) {
				yield break;
			}
			
			while(Math.Abs(deltaX) > 0.1f) {
				if(deltaX > ANIMATED_SCROLL_SPEED_MAX) {
					deltaX = ANIMATED_SCROLL_SPEED_MAX;
				}
				else if(deltaX < -ANIMATED_SCROLL_SPEED_MAX) {
					deltaX = -ANIMATED_SCROLL_SPEED_MAX;
				}
				else {
					deltaX /= 2f;
				}
				
				// Ensure the World is not scrolled past it's bounds
				if(_tableView.ScrollX - deltaX >= _tableView.ScrollableWidth) {
					_tableView.ScrollX = _tableView.ScrollableWidth;
					deltaX = 0;
				}
				else if(_tableView.ScrollX - deltaX <= 0) {
					_tableView.ScrollX = 0;
					deltaX = 0;
				}
				else {
					_tableView.ScrollX -= deltaX;
					deltaX = _tableView.ScrollX - scrollX;
				}
				
				yield return null;
			}
			
			// Finish any incomplete small change to get to the final postion
			_tableView.ScrollX = scrollX;
		}
		#endregion 
		
		#region Helpers
		/// <summary>
		/// Linear search over every node under the table, inactive ones included; the first match
		/// wins, or null.
		/// </summary>
		public WorldMapNode WorldMapNodeFromLevelId(int levelId) {
			var nodes = _tableView.GetComponentsInChildren<WorldMapNode>(true);
			foreach(var node in nodes) {
				if(node.levelId == levelId) {
					return node;
				}
			}
			
			return null;
		}

		/// <summary>
		/// Returns the first node in component order lying right of x, which is not necessarily the
		/// nearest.
		/// </summary>
		public MapTransitionNode ExitTransitionNode(float xPosition) {
			MapTransitionNode[] exitNodes = _tableView.GetComponentsInChildren<MapTransitionNode>(true);
			for(int i = 0; i < exitNodes.Length; i++) {
				if(exitNodes[i].transform.position.x > xPosition) {
					return exitNodes[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first node in component order lying left of x, which is not necessarily the
		/// nearest.
		/// </summary>
		public MapTransitionNode EntranceTransitionNode(float xPosition) {
			MapTransitionNode[] exitNodes = _tableView.GetComponentsInChildren<MapTransitionNode>(true);
			for(int i = 0; i < exitNodes.Length; i++) {
				if(exitNodes[i].transform.position.x < xPosition) {
					return exitNodes[i];
				}
			}
			return null;
		}
		#endregion
		
		#region State Machine
		/// <summary>
		/// Replaces any state controller assigned in the inspector with a new one wired back to
		/// this controller.
		/// </summary>
		public void Setup() {
			stateController = new WorldMapStateController();
			stateController.worldMapController = this;
			UpdateCurrentLevelNode();
		}
		public void StartStateMachine() {
			_pendingLevelId = 0;
			
			stateController.StartEndLevelStateMachine();
		}
		public void CompleteState(WorldMapState state) {
			stateController.HandleStateCompleted(state);
		}
		public void StartFlyUserProfile(int startLevel, int endLevel) {
			StartCoroutine(FlyUserProfile(startLevel, endLevel));
		}
		
		/// <summary>
		/// If either node is missing, the state completes and the coroutine stops. Otherwise the
		/// picture is detached from the start node and flown to the end node over
		/// FLY_PROFILE_DURATION. The coroutine then waits that same duration, lands the picture and
		/// completes the state.
		/// </summary>
		IEnumerator FlyUserProfile(int startLevel, int endLevel) {
			var startNode = WorldMapNodeFromLevelId(startLevel);
			var endNode = WorldMapNodeFromLevelId(endLevel);
		
			if(startNode == null || endNode == null) {
				// Skip if either the first node or the second node is null
				stateController.HandleStateCompleted(WorldMapState.WorldMapStateFlyUserProfile);
				yield break;
			}
			
			var picture = startNode.nodeController.DetachMyPicture();
			MapTransitionNode transitionNode = null;
			if(endNode != null) {
				endNode.nodeController.AttachMyPicture(picture, WorldMapStateController.FLY_PROFILE_DURATION);
			}
			else {
				var levelDatas = Singleton<PuzzleLevelDataDictionary>.Instance;
				var endLevelDataMessage = levelDatas[endLevel] as AppLevelDataMessage;
				
				// Skip if the app does not know about this level
				if(endLevelDataMessage == null) {
					yield break;
				}
				
				// If node is off screen to the right
				transitionNode = ExitTransitionNode(startNode.transform.position.x);
				if(transitionNode != null) {
					transitionNode.AttachMyPicture(picture, WorldMapStateController.FLY_PROFILE_DURATION);
				}
			}
			
			yield return new WaitForSeconds(WorldMapStateController.FLY_PROFILE_DURATION);
			
			if(endNode != null) {
				endNode.nodeController.FinishFlyingPicture();
			}
			else {
				transitionNode.FinishFlyingPicture();
			}
			
			stateController.HandleStateCompleted(WorldMapState.WorldMapStateFlyUserProfile);
		}

		public void StartFlyUserProfileWorldStart(int endLevel) {
			StartCoroutine(FlyUserProfileWorldStart(endLevel));
		}

		/// <summary>
		/// No flight here: the picture is only landed on the end node, if present, and the state
		/// completes in the same frame.
		/// </summary>
		IEnumerator FlyUserProfileWorldStart(int endLevel) {
			var endNode = WorldMapNodeFromLevelId(endLevel);
			if(endNode != null) {
				endNode.nodeController.FinishFlyingPicture();
			}

			stateController.HandleStateCompleted(WorldMapState.WorldMapStateFlyUserProfileWorldStart);
			yield break;
		}

		public void StartPlayUnlockNodeParticle(int levelId) {
			ShowCurrentLevelNode(levelId);

			StartCoroutine(PlayUnlockNodeParticle(levelId));
		}
		#endregion
	}
}
