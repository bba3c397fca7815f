/*
 * Builds and drives one world-map level node. ShowView loads a prefab chosen from the level's goal
 * type and links its LevelNodeView back to this controller. It then subscribes to progress,
 * profile and game-context events, creates the Facebook map icons, and presents a gate controller
 * on the same parent when the gate manager has a gate for this level. Picture setup requested
 * before the asynchronous load finishes is remembered in _shouldSetupPictures and applied in the
 * load callback. The view calls OnViewDestroy when it is destroyed, which removes every listener
 * added here.
 */
using System.Collections.Generic;
using Soomla.Profile;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game.UI;
using Belsavel.Gate;
using Belsavel.Levels;
using Belsavel.Puzzle;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
	public class LevelNodeController 
	{
		/// <summary>
		/// Offsets handed to FBMapIcons for placing the player's own picture relative to the node.
		/// </summary>
		private const float LEADERBOARD_MY_X_OFFSET = 3.0f;
		private const float LEADERBOARD_MY_Y_OFFSET = 153.0f;
		
		private int _levelId;
		private int _displayedStars = -1;
		private GameObject _parentNode;
		private WorldMapController _worldMapController;
		private FBMapIcons _mapIcons;
		private bool _shouldSetupPictures;
		private LevelNodeView _nodeView;
		
		/// <summary>
		/// Static and shared by every node; GetPrefabName looks up the prefab name here by the
		/// level's goal type.
		/// </summary>
		private static Dictionary<LevelType, string> _LEVEL_PREFAB_NAMES = new Dictionary<LevelType, string>()
		{
			{LevelType.Sequential, "WorldMapLevelNodeRecipe"},
			{LevelType.Mining, "WorldMapLevelNodeDigging"},
			{LevelType.FlyingGopher, "WorldMapLevelNodeMonkey"},
			{LevelType.Sleepy, "WorldMapLevelNodeSleepy"},
			{LevelType.Wave, "WorldMapLevelNodeWaves"}
		};
		
		/// <summary>
		/// Looked up from the shared level-data dictionary on every access, so it reflects whatever
		/// that dictionary holds at call time.
		/// </summary>
		public AppLevelDataMessage LevelDataMessage
		{
			get
			{
				return AppLevelDataDictionary.Instance[_levelId];
			}
		}

		public LevelProgressMessage LevelProgressMessage
		{
			get
			{
				// Null when no progress record exists for this level; LevelNodeView then makes the
				// button non-interactable and LoadStars counts zero stars.
				ILevelProgressMessage progressMessage = PuzzleLevelProgressDictionary.Instance.LevelProgressForLevel(_levelId);
								
				if(progressMessage == null)
				{
					return null;
				}
				
				return progressMessage.LevelProgress;
			}
		}
		
		public LevelNodeController(int levelId, GameObject parentNode, WorldMapController worldMapController)
		{
			_levelId = levelId;
			_parentNode = parentNode;
			_worldMapController = worldMapController;
		}
		
		/// <summary>
		/// The view only exists once the asynchronous prefab load calls back, so members that touch
		/// _nodeView or _mapIcons depend on that callback having run.
		/// </summary>
		public static void Present(LevelNodeController controller)
		{
			controller.ShowView();
		}
		
		private void ShowView()
		{
			PrefabLoader.InstantiateOnObject(_parentNode, GetPrefabName(),
			                                 (GameObject loadedObject) => {
				_nodeView = loadedObject.GetComponent<LevelNodeView>();
				_nodeView.Configure(this);
				
				// Listeners are added only after the view is configured, so their handlers find
				// _nodeView already set.
				AddListeners();
				// Setup facebook map icons last as we want to make sure the parent node object is setup correctly first
				// or else the animation could play concurrently with the creation of the parent node.
			    _mapIcons = new FBMapIcons(_levelId, _parentNode, LEADERBOARD_MY_X_OFFSET, LEADERBOARD_MY_Y_OFFSET);
				if(_shouldSetupPictures)
				{
					// A request made through SetupPictures before this point is replayed here,
					// always with forceShowMyPicture false.
					_mapIcons.SetupPictures(false);
				}
				// A gate stands on the node of the level it opens.
				if(GateManager.Instance.GateForSourceId(_levelId) != null)
				{
					LevelGateController.Present(new LevelGateController(_levelId, _parentNode, this));
				}
			});
		}

		/// <summary>
		/// Called from LevelNodeView.OnDestroy; the events are static, so without unsubscribing
		/// they would keep invoking this controller after its view is gone.
		/// </summary>
		public void OnViewDestroy()
		{
			RemoveListeners();
			_nodeView = null;
		}
		
		private void AddListeners()
		{
			PuzzleLevelProgressDictionary.OnLevelProgressUpdated += LevelProgressUpdatedCallback;
			
			ProfileEvents.OnLoginFinished += FBLoginSuccess;
			ProfileEvents.OnLogoutFinished += FBLogoutSuccess;
			
			GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
		}
		
		private void RemoveListeners()
		{
			PuzzleLevelProgressDictionary.OnLevelProgressUpdated -= LevelProgressUpdatedCallback;
			
			ProfileEvents.OnLoginFinished -= FBLoginSuccess;
			ProfileEvents.OnLogoutFinished -= FBLogoutSuccess;
			
			GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
		}

		private void FBLoginSuccess(UserProfile profile, string message)
		{
			// Login and logout both refresh the player's own picture; logout also removes friend
			// pictures.
			_mapIcons.SetupMyPicture();
		}	
		
		private void FBLogoutSuccess(Provider provider)
		{	
			_mapIcons.SetupMyPicture();
			_mapIcons.DestroyFriends();
		}

		private void LevelProgressUpdatedCallback(int levelId)
		{
		}
		
		private string GetPrefabName()
		{
			// The Sequential prefab is used when the level has no data message.
			string prefabName = _LEVEL_PREFAB_NAMES[LevelType.Sequential];
			
			AppLevelDataMessage levelData = LevelDataMessage;
			if(levelData != null)
			{
				_LEVEL_PREFAB_NAMES.TryGetValue(levelData.appLevel.goal.levelType, out prefabName);
			}
			return prefabName;
		}
		
		public void LoadStars(Image[] stars)
		{
			if(stars == null)
			{
				return;
			}
			
			// Example: with three images and a record of 2 stars, only stars[1] is enabled and the
			// rest are disabled; with no progress record starCount is 0 and every image is
			// disabled, since no index equals -1.
			int starCount = LevelProgressMessage == null ? 0 : LevelProgressMessage.stars;
			if(starCount != _displayedStars)
			{
				for(int i = 0; i < stars.Length; i++)
				{
					if(stars[i] != null)
					{
						stars[i].enabled = i == (starCount - 1);
					}
				}
			}
		}
		
		// Locked until the player reaches this level: levels past the last unlocked one.
		public bool IsLocked()
		{
			// With no map controller the node is never treated as locked.
			return _worldMapController != null && _levelId > _worldMapController.GetLastUnlockedLevelId();
		}

		public bool IsLevelCompleted(int levelId)
		{
			// Checks the level id passed in, not this node's own id.
			return PuzzleLevelProgressDictionary.Instance.HasBeatenLevel(levelId);
		}

		public void OpenLevelSelection()
		{
			// The tutorial is notified before the map controller handles the tap, even when there
			// is no map controller.
			TutorialAction.OnLevelNodePressed();
			if(_worldMapController != null)
			{
				_worldMapController.OnLevelNodeTapped(_levelId);
			}
		}
		
		public void SetupPictures(bool forceShowMyPicture)
		{
			// If the icons do not exist yet the request is deferred, and the forceShowMyPicture
			// value is not kept.
			if(_mapIcons != null)
			{
				_mapIcons.SetupPictures(forceShowMyPicture);
			}
			else
			{
				_shouldSetupPictures = true;
			}
		}
		
		public GameObject DetachMyPicture()
		{
			// Assumes the icons exist, which holds only after the prefab load callback has run.
			return _mapIcons.DetachMyPicture();
		}
		
		public void AttachMyPicture(GameObject picture, float duration)
		{
			_mapIcons.AttachMyPicture(picture, duration);
		}
		
		public void FinishFlyingPicture()
		{
			if(_mapIcons != null)
			{
				_mapIcons.FinishFlyingPicture();
			}
		}

		private void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
		{
			// A "Leaderboard" update reloads friend pictures; a "UserInfo" update reconfigures the
			// view only while it exists and is active.
			if(updatedKeys.ContainsKey("Leaderboard"))
			{
				_mapIcons.LoadFriends();
			}
			
			if(updatedKeys.ContainsKey("UserInfo") && _nodeView != null && _nodeView.isActiveAndEnabled)
			{
				_nodeView.Configure(this);
			}
		}

		public void RefreshView()
		{
			// Does nothing before the prefab has loaded or after the view was destroyed.
			if(_nodeView != null)
			{
				_nodeView.Configure(this);
			}
		}

		public void SetInteractable(bool interactable)
		{
			// A false value is remembered by the view, so later Configure calls keep the button
			// disabled.
			if(_nodeView != null)
			{
				_nodeView.SetInteractable(interactable);
			}
		}
	}
}
