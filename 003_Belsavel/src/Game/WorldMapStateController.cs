/*
 * Runs the sequence of world map steps that follows a finished level: refreshing level nodes,
 * quest results, a gate check, narratives, the profile flight, a world change, the unlock effect
 * and the level start dialog. CompleteLevel records the level outcome, then
 * StartEndLevelStateMachine enters the first state. EnterWorldMapState moves straight on through
 * steps with nothing to show. It stops at any step that opens a dialog or starts an animation.
 * That step resumes only when HandleStateCompleted is called with the same state, either from the
 * dialog-close events wired in Initialize or from outside. Entering the None state ends a run,
 * clears the per-run fields and gives input back to the map.
 */
using System;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Audio;
using Belsavel.Gate;
using Belsavel.Game.Gate;
using Belsavel.Puzzle;

namespace Belsavel.Game {
	public class WorldMapStateController {
		
		public static float FLY_PROFILE_DURATION = 2.0f;

		private WorldMapState _currentState = WorldMapState.WorldMapStateNone;
		/// <summary>
		/// Set when the GoToNextWorld step changes world. It makes StartEndLevelStateMachine resume
		/// that step and lets FlyUserProfileWorldStart play its flight.
		/// </summary>
		private bool _justMovedToNewWorld = false;
		private int _lastPlayedLevelId = 0;
		private bool _justCompletedNewLevel = false;
		private bool _reachedEndOfContent;
		/// <summary>
		/// Several steps drive the map through this reference, so it must be assigned before a run
		/// starts.
		/// </summary>
		public WorldMapController worldMapController;
		private int _dialogToOpenLevelId = 0;
		private int _levelToUnlock = 0;
		public WorldMapState CurrentState { get { return _currentState; } }

		/// <summary>
		/// The returned object removes the same four handlers; disposing it is the only way this
		/// class unsubscribes.
		/// </summary>
		public IDisposable Initialize() {
			NarrativeViewController.OnNarrativeDialogClosed += OnNarrativeDialogClosed;
			QuestCompleteViewController.OnQuestCompleteDialogClosed += OnQuestCompleteDialogClosed;
			GateDialogViewController.OnGateDialogViewDestroy += OnGateDialogClosed;
			GateManager.OnGatePassed += OnGatePassed;

			return new Unsubscriber(OnNarrativeDialogClosed, OnQuestCompleteDialogClosed, OnGateDialogClosed, OnGatePassed);
		}

		/// <summary>
		/// One close event serves both narrative states. HandleStateCompleted acts only on the one
		/// that matches the current state, so the other call does nothing.
		/// </summary>
		private void OnNarrativeDialogClosed() {
			HandleStateCompleted(WorldMapState.WorldMapStateShowNarrativeAfterLevel);
			HandleStateCompleted(WorldMapState.WorldMapStateShowNarrativeBeforeLevel);
		}

		private void OnQuestCompleteDialogClosed() {
			HandleStateCompleted(WorldMapState.WorldMapStateQuestCompleted);
		}

		private void OnGateDialogClosed() {
			HandleStateCompleted(WorldMapState.WorldMapStateViewViralGate);
		}

		/// <summary>
		/// A passed gate opens its level here at once; the server opens it when the pass reaches it.
		/// </summary>
		private void OnGatePassed(IGate gate, int favorCost) {
			// SourceId is a level id, the same id the gate steps pass to GateForSourceId and
			// IsLockedByGate.
			PuzzleLevelProgressDictionary.Instance.UpdateLevelProgressForLevel(gate.SourceId, 0, 0);
		}

		/// <summary>
		/// Removal works with the handlers passed in because delegates for the same method on the
		/// same instance compare equal.
		/// </summary>
		private class Unsubscriber : IDisposable {
			private NarrativeViewController.NarrativeDelegate _onNarrativeDialogClosed;
			private QuestCompleteViewController.QuestCompleteDelegate _onQuestCompleteDialogClosed;
			private GateDialogViewController.GateDialogViewStatusDelegate _onGateDialogClosed;
			private GateManager.GatePassedCallback _onGatePassed;
			
			public Unsubscriber(NarrativeViewController.NarrativeDelegate onNarrativeDialogClosed,
								QuestCompleteViewController.QuestCompleteDelegate onQuestCompleteDialogClosed,
								GateDialogViewController.GateDialogViewStatusDelegate onGateDialogClosed,
								GateManager.GatePassedCallback onGatePassed) {
				_onNarrativeDialogClosed = onNarrativeDialogClosed;
				_onQuestCompleteDialogClosed = onQuestCompleteDialogClosed;
				_onGateDialogClosed = onGateDialogClosed;
				_onGatePassed = onGatePassed;
			}
			
			public void Dispose() {
				NarrativeViewController.OnNarrativeDialogClosed -= _onNarrativeDialogClosed;
				QuestCompleteViewController.OnQuestCompleteDialogClosed -= _onQuestCompleteDialogClosed;
				GateDialogViewController.OnGateDialogViewDestroy -= _onGateDialogClosed;
				GateManager.OnGatePassed -= _onGatePassed;
			}
		}

		/// <summary>
		/// Records the outcome but does not enter WorldMapStateNone, so input and the pending
		/// world-move flag are left as they are until the run ends.
		/// </summary>
		public void CompleteLevel(int levelId, bool newLevelCompleted, int nextLevel, bool shouldReplay, bool shouldOpenDialog) {
			_currentState = WorldMapState.WorldMapStateNone;

			_lastPlayedLevelId = levelId;
			_justCompletedNewLevel = newLevelCompleted;
			_levelToUnlock = nextLevel;
			
			// Past the last level, the unlock target falls back to the played level. For example,
			// a highest id of 120 and nextLevel 121 leave _levelToUnlock at the played level and
			// set the end-of-content flag.
			if(_levelToUnlock > Singleton<Worlds>.Instance.HighestLevelIdInWorlds()) {
				_reachedEndOfContent = true;
				_levelToUnlock = _lastPlayedLevelId;				
			}

			// A replay reopens the same level's dialog, otherwise the next level's. The dialog id
			// keeps the raw nextLevel even at end of content, where the final step shows the
			// all-levels message instead. Input stays blocked until the run reaches None.
			if(shouldOpenDialog) {
				if(shouldReplay) {
					_dialogToOpenLevelId = levelId;
				} else {
					_dialogToOpenLevelId = nextLevel;
				}
				worldMapController.SetInteractable(false);
			}
		}
		
		/// <summary>
		/// A pending world move resumes by completing GoToNextWorld, which HandleStateCompleted
		/// acts on only while that is the current state. Otherwise a run starts only from None, so
		/// a run in progress is not restarted.
		/// </summary>
		public void StartEndLevelStateMachine() {
			if(_justMovedToNewWorld) {
				HandleStateCompleted(WorldMapState.WorldMapStateGoToNextWorld);
			} else if (_currentState == WorldMapState.WorldMapStateNone) {
				EnterWorldMapState(WorldMapState.WorldMapStateLevelComplete);
			}
		}
		
		public void EnterWorldMapState(WorldMapState state) {
			// The state is stored before any work so that a later HandleStateCompleted, or a
			// handler reached during this call, sees the new state. Steps that need no wait
			// recurse directly into the next one.
			_currentState = state;
			switch(state) {
			// This is the end of every run: it clears all per-run fields and gives input back.
			case WorldMapState.WorldMapStateNone:
				_justMovedToNewWorld = false;
				_lastPlayedLevelId = 0;
				_justCompletedNewLevel = false;
				_dialogToOpenLevelId = 0;
				_levelToUnlock = 0;
				_reachedEndOfContent = false;
				
				worldMapController.SetInteractable(true);
				break;
			case WorldMapState.WorldMapStateLevelComplete:
				// De emphasize previously completed level.
				// Highlight level just completed.
				if(_justCompletedNewLevel) {
					worldMapController.UpdateLevelTransitionNodes(_lastPlayedLevelId, _levelToUnlock);
					worldMapController.ScrollToLevelNode(_levelToUnlock);
				} else {
					// A replayed level only refreshes the current node, since there is no new
					// level to move to.
					worldMapController.UpdateCurrentLevelNode();
				}
				EnterWorldMapState(WorldMapState.WorldMapStateQuestCompleted);
				break;
			case WorldMapState.WorldMapStateQuestCompleted:
				// When quests are shown, the run waits here for the quest dialog close event.
				if(Singleton<QuestUIManager>.Instance.ShouldShowCompletedQuests()) {
					Singleton<QuestUIManager>.Instance.PresentCompletedQuests();
				} else {
					EnterWorldMapState(WorldMapState.WorldMapStateShowCompleteCollectionRewards);
				}
				break;
			case WorldMapState.WorldMapStateShowCompleteCollectionRewards:
				EnterWorldMapState(WorldMapState.WorldMapStateCheckViralGate);
				break;
			case WorldMapState.WorldMapStateCheckViralGate:
				// The level just opened stands behind a gate not passed yet that the player has now reached.
				IGate gate = GateManager.Instance.GateForSourceId(_levelToUnlock);
				// All three must hold: a new level was completed, the level to unlock is locked by
				// a gate, and that gate can be reached. Otherwise the gate step is skipped.
				if(_justCompletedNewLevel && GateManager.Instance.IsLockedByGate(_levelToUnlock) && GateManager.Instance.CanReachGate(gate)) {
					EnterWorldMapState(WorldMapState.WorldMapStateViewViralGate);
				} else {
					EnterWorldMapState(WorldMapState.WorldMapStateShowNarrativeAfterLevel);
				}
				break;
			case WorldMapState.WorldMapStateViewViralGate:
				// The map stops at the gate until its dialog closes.
				GateDialogViewController.Present(new GateDialogViewController(_levelToUnlock), ViewPresentation.Background);
				break;
			case WorldMapState.WorldMapStateViralGateUnlocked:
				break;
			case WorldMapState.WorldMapStateViralGateTutorial:
				break;
			case WorldMapState.WorldMapStateShowNarrativeAfterLevel:
				if(_justCompletedNewLevel) {
					// Looks up the narrative of the level just played, passing false as the flag;
					// the before-level step passes true for the level to unlock.
					MetaNarrativeMessage messageAfterLevel = Singleton<Narratives>.Instance.NarrativeForLevel(_lastPlayedLevelId, false);
					if(messageAfterLevel != null) {
						NarrativeViewController controller = new NarrativeViewController();
						controller.narrativeMessage = messageAfterLevel;
						NarrativeViewController.Present(controller, ViewPresentation.Background);
						// State machine continues on narrative controller callback.
						return;
					}
				}
				// If there was no narrative to show, move on to the next state.
				EnterWorldMapState(WorldMapState.WorldMapStateFlyUserProfile);
				break;
			case WorldMapState.WorldMapStateFlyUserProfile:
				// Input stays blocked during the flight, and the run waits for
				// HandleStateCompleted with this state. A replay skips the flight.
				worldMapController.SetInteractable(false);
				if(_justCompletedNewLevel) {
					worldMapController.StartFlyUserProfile(_lastPlayedLevelId, _levelToUnlock);
				} else {
					EnterWorldMapState(WorldMapState.WorldMapStateGoToNextWorld);
				}
				break;
			case WorldMapState.WorldMapStateGoToNextWorld:
				// For example, with _levelToUnlock 0 and a dialog id of 15, level 15 decides the
				// page. A level with no data counts as page 0, which never moves the world.
				int levelThatMayRepresentNewPage = _levelToUnlock;
				if(_levelToUnlock <= 0 && _dialogToOpenLevelId > 0) {
					// User completed level and opened level start dialog we'd like to jump to world of level info dialog.
					levelThatMayRepresentNewPage = _dialogToOpenLevelId;
				}
				
				if(levelThatMayRepresentNewPage <= 0) {
					// No level to jump to.
					EnterWorldMapState(WorldMapState.WorldMapStateShowNarrativeBeforeLevel);
				} else {
					AppLevelDataMessage nextLevel = Singleton<AppLevelDataDictionary>.Instance[levelThatMayRepresentNewPage];
					int nextLevelPage = (nextLevel == null) ? 0 : nextLevel.levelData.pageId;
					AppLevelDataMessage lastPlayedLevel = Singleton<AppLevelDataDictionary>.Instance[_lastPlayedLevelId];
					int lastPlayedLevelPage = (lastPlayedLevel == null) ? 0 : lastPlayedLevel.levelData.pageId;
					
					// If the last played level is on page 2 and the next on page 3, the map
					// switches to world 3 and waits. The same page, or an unknown next page, goes
					// straight on.
					if(nextLevelPage > 0 && lastPlayedLevelPage != nextLevelPage) {
						worldMapController.GoToWorld(nextLevelPage);
						AudioController.Instance.PlaySFX("sfx_world_unlock.wav");
						// Stays set across the wait so FlyUserProfileWorldStart can tell that a
						// world change happened.
						_justMovedToNewWorld = true;
					} else {
						EnterWorldMapState(WorldMapState.WorldMapStateShowNarrativeBeforeLevel);
					}
				}
				break;
			case WorldMapState.WorldMapStateShowNarrativeBeforeLevel:
				if(_justCompletedNewLevel) {
					MetaNarrativeMessage messageBeforeLevel = Singleton<Narratives>.Instance.NarrativeForLevel(_levelToUnlock, true);
					if(messageBeforeLevel != null) {
						NarrativeViewController controller = new NarrativeViewController();
						controller.narrativeMessage = messageBeforeLevel;
						NarrativeViewController.Present(controller, ViewPresentation.Background);
						// Complete when dialog completes.
						return;
					}
				} 
				// If there was no narrative to show, move on to the next state.
				EnterWorldMapState(WorldMapState.WorldMapStateFlyUserProfileWorldStart);
			break;
			case WorldMapState.WorldMapStateFlyUserProfileWorldStart:
				// The world-start flight runs only after a world change in this run and with a
				// level to fly to; the run then waits for it to complete.
				if(_justMovedToNewWorld && _levelToUnlock > 0) {
					worldMapController.StartFlyUserProfileWorldStart(_levelToUnlock);
				} else {
					EnterWorldMapState(WorldMapState.WorldMapStateUnlockLevel);
				}
				
				// Cleared on both paths so that a later StartEndLevelStateMachine does not treat
				// the move as still pending.
				_justMovedToNewWorld = false;
				break;
			case WorldMapState.WorldMapStateUnlockLevel:
				// A replay passes straight on. A new level plays the unlock sound and particle and
				// waits for completion.
				if(!_justCompletedNewLevel) {
					EnterWorldMapState(WorldMapState.WorldMapStateWorldMapTutorial);
				} else {
					AudioController.Instance.PlaySFX("sfx_stage_unlock.wav");
					worldMapController.StartPlayUnlockNodeParticle(_levelToUnlock);
				}
				break;
			case WorldMapState.WorldMapStateWorldMapTutorial:
				EnterWorldMapState(WorldMapState.WorldMapStateOpenLevelSelectDialog);
				break;
			case WorldMapState.WorldMapStateOpenLevelSelectDialog:
				// At end of content, the all-levels message replaces the level start dialog.
				if(_reachedEndOfContent) {
					var ctrlr = new MessageViewController(Singleton<AppStrings>.Instance.StringForKey("ALL_LEVELS_WON:HEADER"),
						Singleton<AppStrings>.Instance.StringForKey("ALL_LEVELS_WON:MESSAGE"),	"MessageDialog");
					MessageViewController.Present(ctrlr, ViewPresentation.Immediate);
				} else {
					// Only a level that exists: after an event world's last level the next id is none.
					if(_dialogToOpenLevelId != 0) {
						worldMapController.PresentLevelStartDialogIfNecessary(_dialogToOpenLevelId);
					}
					_dialogToOpenLevelId = 0;
				}
				// End the state machine.
				EnterWorldMapState(WorldMapState.WorldMapStateNone);
			break;
			}
		}
		
		public void HandleStateCompleted(WorldMapState state) {
			// Notifications for any state other than the current one are ignored, so late
			// callbacks for an earlier step do nothing.
			if(state == _currentState) {
				switch(state) {
				case WorldMapState.WorldMapStateShowNarrativeAfterLevel:
					EnterWorldMapState(WorldMapState.WorldMapStateFlyUserProfile);
					break;
				case WorldMapState.WorldMapStateShowNarrativeBeforeLevel:
					EnterWorldMapState(WorldMapState.WorldMapStateFlyUserProfileWorldStart);
					break;
				
				case WorldMapState.WorldMapStateFlyUserProfile:
					EnterWorldMapState(WorldMapState.WorldMapStateGoToNextWorld);
					break;
				case WorldMapState.WorldMapStateGoToNextWorld:
					// After a world change, the map scrolls to the level to unlock, if there is
					// one, before the before-level narrative.
					if(_levelToUnlock != 0) {
						worldMapController.ScrollToLevelNode(_levelToUnlock);
					}
					EnterWorldMapState(WorldMapState.WorldMapStateShowNarrativeBeforeLevel);
					break;
				case WorldMapState.WorldMapStateFlyUserProfileWorldStart:
					EnterWorldMapState(WorldMapState.WorldMapStateUnlockLevel);
					break;
				case WorldMapState.WorldMapStateQuestCompleted:
					EnterWorldMapState(WorldMapState.WorldMapStateShowCompleteCollectionRewards);
					break;
				case WorldMapState.WorldMapStateViewViralGate:
					// Passed: on towards the next world; closed unpassed: the run ends before the gate.
					if(GateManager.Instance.IsLockedByGate(_levelToUnlock)) {
						EnterWorldMapState(WorldMapState.WorldMapStateNone);
					} else {
						EnterWorldMapState(WorldMapState.WorldMapStateShowNarrativeAfterLevel);
					}
					break;
				case WorldMapState.WorldMapStateUnlockLevel:
					EnterWorldMapState(WorldMapState.WorldMapStateWorldMapTutorial);
					break;
				}
			}
		}
	}
}
