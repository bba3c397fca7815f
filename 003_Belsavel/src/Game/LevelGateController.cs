/*
 * Manages the gate view attached to a level node on the world map. Present loads the
 * "WorldMapLevelNodeViralGate" prefab under the parent node, configures it, sets its locked look
 * and subscribes Update to GateManager progress updates. Update reconfigures an existing view, or
 * creates one once DoesGateExist holds. That requires the node to be locked, a gate to be
 * registered for this level and the player to be within the visible distance. OnViewDestroy
 * returns the prefab to the loader and unsubscribes.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.UI;
using Belsavel.Game.Gate;
using Belsavel.Gate;
using Belsavel.Puzzle;
using Belsavel.Levels;

namespace Belsavel.Game
{
	public class LevelGateController
	{
		/// <summary>
		/// Level id of the node; it also serves as the gate's source id in every GateManager
		/// lookup.
		/// </summary>
		int _sourceId;
		GameObject _parentNode;
		LevelNodeController _controller;

		private LevelGateView _gateView;
		private GameObject _prefabGameObject;

		public LevelGateController(int levelId, GameObject parentNode, LevelNodeController levelNodeController)
		{
			_sourceId = levelId;
			_parentNode = parentNode;
			_controller = levelNodeController;
		}

		public static void Present(LevelGateController controller)
		{
			controller.ShowView();
		}
		
		#region View Creation
		private void ShowView()
		{
			AppPrefabLoader.InstantiateOnObject(
				_parentNode, 
				"WorldMapLevelNodeViralGate",
				( GameObject loadedObject ) => 
				{
					_prefabGameObject = loadedObject;
					_gateView = loadedObject.GetComponent<LevelGateView>();
					_gateView.Configure(this);
					SetLocked(IsNodeLocked());
					AddListeners();
				} 
			);
		}
		
		public void Update()
		{
			if(_gateView != null)
			{
				_gateView.Configure(this);
			}
			else
			{
				// Creates the view lazily, only once the gate qualifies to be shown.
				if(DoesGateExist())
				{
					ShowView();
				}
			}
		}
		
		public void OnViewDestroy()
		{
			// Returns the instance to the loader under the prefab name, with the configured pool
			// limits.
			PrefabLoader.DestroyObject(_prefabGameObject, "WorldMapLevelNodeViralGate",GameContextModel<AppConstantsMessage, AppConstants>.Instance.ObjectPoolLimits);
			RemoveListeners();
			// Clearing the view lets a later Update call recreate it through ShowView.
			_gateView = null;
		}
		#endregion View Creation
		
		#region event listeners
		private void AddListeners()
		{
			GateManager.OnGateProgressUpdate += Update;
		}

		private void RemoveListeners()
		{
			GateManager.OnGateProgressUpdate -= Update;
		}
		#endregion event listeners
		
		#region helper methods
		public bool DoesGateExist()
		{
			IGate gate = GateManager.Instance.GateForSourceId(_sourceId);
			
			PuzzleLevelProgressDictionary progressDictionary = PuzzleLevelProgressDictionary.Instance;
			PuzzleLevelDataDictionary levelDataDictionary = GameContextModel<ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance;	
			int playerLeveLId = levelDataDictionary.FurthestLevelInNormalWorld(progressDictionary);

			int visibleLevelDistance = GameContextModel<AppConstantsMessage, AppConstants>.Instance.GateVisibleLevelDistance;
			// Example: with a visible distance of 5, a gate on level 30 becomes visible once the
			// furthest normal-world level is 25 or more.
			bool isWithinRange = (playerLeveLId >= _sourceId - visibleLevelDistance);

			return  _controller.IsLocked() == true && gate != null && isWithinRange;
		}

		public bool IsNodeLocked()
		{
			return _controller.IsLocked();
		}
		
		public bool CanReachGate()
		{
			GateManager gateManager = GateManager.Instance;
			IGate gate = gateManager.GateForSourceId(_sourceId);
			IGate lockedGate = gateManager.NextLockedGate();
			
			//This is because if the gate is locked, we dont show it at all. We need it so that the "cannot reach" state is showing
			bool isNextLockedGate = (gate != null && lockedGate != null && gate.SourceId == lockedGate.SourceId);
			// Reachable only when this gate is the next locked gate and GateManager reports the
			// current gate as reachable.
			if(isNextLockedGate && GateManager.Instance.CanReachCurrentGate())
			{
				return true;
			}
			return false;
		}
		
		public bool CanPassGate()
		{
			IGate gate = GateManager.Instance.GateForSourceId(_sourceId);
			return (GateManager.Instance.CanPassGate(gate, AppGateUtils.GetDefaultGatePassOptions()));
		}

		public void OpenGateDialogView()
		{
			GateDialogViewController.Present(new GateDialogViewController(_sourceId), ViewPresentation.Background);
		}
		
		public void SetInteractable(bool interactable)
		{
			if (_gateView != null) 
			{
				_gateView.SetInteractable(interactable);
			}
		}

		public void SetLocked(bool isNodeLocked)
		{
			if(_gateView != null)
			{
				if(isNodeLocked == true)
				{
					// Holds true when the gate cannot be reached, and that value is what the
					// view's SetLocked receives.
					bool canReach = !CanReachGate();
					// Locking the Gate
					_gateView.SetLocked(canReach);
				}
				else
				{
					// Unlocked nodes hide the gate entirely instead of showing an open state.
					_gateView.gameObject.SetActive(false);
				}
			}
		}
		
		public List<string> GetAcceptedFriends()
		{
			return GateUtils.FriendsCollectedForGate(_sourceId);
		}
		
		public void GatePressed()
		{
			_controller.OpenLevelSelection();
		}
		
		public void UnlockGate()
		{
			if (_gateView != null)
			{
				// Goes through SetLocked(false), which deactivates the gate view.
				SetLocked(false);
			}
		}
		#endregion helper methods
	}
}
