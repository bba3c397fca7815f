/*
 * Waits for player input between turns. On entry it resets per-turn level state, resets or spawns
 * the gopher, finds a suggested match and, after a move, reports quest events. If no move exists
 * it reshuffles; otherwise it lets an enabled auto-play bot play, schedules a hint, and subscribes
 * to touch and tutorial events. Touch handlers feed a SwapDetector and move to Swapping on a valid
 * two-slot swap. OnStateUpdate shows the hint when due and leaves for the end-game bonus or for
 * removal. Touch handlers are removed both on exit and in OnDisable.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.InputHandling;
using Belsavel.Puzzle;
using Belsavel.Events;
using Belsavel.Core;
using Belsavel.AutoPlay;

namespace Belsavel.Game {

public class AppBoardStateIdle : AppBoardStateBehaviour {
	/// <summary>
	/// Seconds of idling before the suggested match is highlighted.
	/// </summary>
	private const float DELAY_UNTIL_HINT = 5.0f;
	public static readonly string stateName = "Idle";

	private SwapDetector _swapDetector = new SwapDetector(15f, 15f);
	/// <summary>
	/// Time.time at which the hint should show; ShowHint sets it to 0 once the hint is shown, and 0
	/// stops further showing.
	/// </summary>
	private float _showHintTime;
	/// <summary>
	/// Kept so that touch callbacks, which receive no animator, can still change state.
	/// </summary>
	private Animator _animator;

	#region AppBoardStateBehaviour

	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		ApplicationController.Instance.asyncProcessor.Active = true;
		_animator = animator;

		AppBoardControllerObject.levelState.consecutiveMatches = 0;
        AppBoardControllerObject.levelState.hasActivatedConveyorBelts = false;
		AppBoardControllerObject.levelState.playerMadeMoveThisTurn = false;
		AppBoardControllerObject.ClearSwappedSlots();

		AppPuzzleBoard appBoard = AppBoardControllerObject.BoardAsType<AppPuzzleBoard>();
		// An active gopher has its per-turn move flag reset; otherwise SpawnGopher is asked to
		// place one.
		if(appBoard.hasActiveGopher) {
			Tile gopherTile = appBoard.gopherTile;
			if(gopherTile != null && gopherTile.PrimaryProperty != null) {
				TilePrimaryPropertyGopher gopher = gopherTile.PrimaryProperty as TilePrimaryPropertyGopher;
				if(gopher != null) {
					gopher.hasMovedThisTurn = false;
				}
			}
		}
		else {
			appBoard.SpawnGopher();
		}

		AppBoardControllerObject.FindSuggestedMatch();

		// Runs only after at least one move. The stunned-gopher flag is cleared after
		// CompleteQuestsForMove has read it.
		if(AppGameController.Instance.MovesMade() > 0) {
			(AppBoardControllerObject.BoardAsType<PuzzleBoard>().TilePicker as ColorPicker).ResetSpecialTilesRefillAtEndOfTurn(); 
			AppBoardControllerObject.ResetRefillNumbersForSpecialTiles(true);
			CompleteQuestsForMove();
			AppBoardControllerObject.levelState.stunnedGopherThisTurn = false;
		}
		
		// A game that is still possible, not at its goal, and has no suggested match has no
		// available move, so the board is reshuffled. The return skips hint and input setup.
		if (!AppBoardControllerObject.IsImpossibleGame() && AppBoardControllerObject.levelState.suggestedMatch == null && !AppBoardControllerObject.ReachedGoal()) {
			TransitionToState(AppBoardStateReshuffling.stateName);
			return;
		}

		// An enabled auto-play bot plays the swap its brain picks.
		AppBoardControllerObject.autoPlay = AutoPlayBotServiceLocator.GetAutoPlayBot().AutoPlayEnabled;
		ITileSlot[] move = AppBoardControllerObject.autoPlay ? AutoPlayBotServiceLocator.GetAutoPlayBot().Brain.GetSuggestedMove(AppBoardControllerObject, AppGameController.Instance.PuzzleGame) : null;
		// The bot's chosen pair overwrites the swap slots of the suggested match before AutoPlay
		// runs.
		if (move != null && move.Length == 2) {
			AppBoardControllerObject.levelState.suggestedMatch.slot1ToSwap = (TileSlot)move[0];
			AppBoardControllerObject.levelState.suggestedMatch.slot2ToSwap = (TileSlot)move[1];
		}
		if (AppBoardControllerObject.autoPlay) {
			AppBoardControllerObject.AutoPlay();
		}

		ScheduleHint();
		// UnregisterNotifications removes each of these handlers on exit or disable, so touches
		// reach this state only while it is active.
		TouchInput.TouchBegin += OnTouchBegan;
		TouchInput.TouchMove += OnTouchMoved;
		TouchInput.TouchEnd += OnTouchEnded;
		TouchInput.TouchCancel += OnTouchCanceled;

		ObjectPool.Instance.Trim(AssetRegistry.Instance.GetAssetName("COLLECT_TRAIL_0"), 5);

		// Immediately run an update to check for a goal
		OnStateUpdate(animator, stateInfo, layerIndex);

		// ScheduleHint returns early during a tutorial, so the hint is scheduled again when the
		// tutorial finishes.
		Tutorial.OnTutorialFinish += OnTutorialFinish;
	}

	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		UnregisterNotifications();
		ApplicationController.Instance.asyncProcessor.Active = false;
		HideHint();
		Tutorial.OnTutorialFinish -= OnTutorialFinish;
	}


	void OnDisable() {
		UnregisterNotifications();
	}

	public override void OnStateUpdate(Animator animator, AnimatorStateInfo animatorStateInfo, int layerIndex) {
		// The _showHintTime > 0 check stops a shown hint, whose time is reset to 0, from being
		// applied again every frame.
		if (AppUserInfo.Instance.HintsEnabled && _showHintTime > 0 && Time.time >= _showHintTime) {
			ShowHint();
		}

		if (!AppBoardControllerObject.CanCurrentlyMakeMoves()) {
			return;
		}

		// With the goal reached and moves left, the game goes to the end-game bonus unless it is
		// disabled; the hint is cleared first.
		if (AppBoardControllerObject.ReachedGoal() && AppBoardControllerObject.CanStillMakeMoves() && !AppBoardControllerObject.EndGameBonusDisabled()) {
			ClearSuggestedMatch();
			TransitionToState(AppBoardStateEndGameBonus.stateName);
			return;
		}

		// Matches present while idle go straight to Removing. ignorePostSettleActions later makes
		// AppBoardStateGopherFindSwap return to Idle instead of the conveyor belt state, and its
		// exit clears the flag.
		if (AppBoardControllerObject.levelState.matchedTiles.Count > 0) {
			ClearSuggestedMatch();
			AppBoardControllerObject.levelState.ignorePostSettleActions = true;
			TransitionToState(AppBoardStateRemoving.stateName);
			return;
		}
	}

	private void ClearSuggestedMatch() {
		HideHint();
		AppBoardControllerObject.levelState.suggestedMatch = null;
	}

	private void TransitionToState(string stateName) {
		StateMachineUtils.TransitionToState(_animator, stateName);
	}

	#endregion

	private void UnregisterNotifications() {
		TouchInput.TouchBegin -= OnTouchBegan;
		TouchInput.TouchMove -= OnTouchMoved;
		TouchInput.TouchEnd -= OnTouchEnded;
		TouchInput.TouchCancel -= OnTouchCanceled;
	}

	private void OnTouchBegan(TouchInput.TouchEventData data) {
		OnTouchChanged(data, TouchPhase.Began);
	}
	
	private void OnTouchMoved(TouchInput.TouchEventData data) {
		OnTouchChanged(data, TouchPhase.Moved);
	}
		
	private void OnTouchEnded(TouchInput.TouchEventData data) {
		OnTouchChanged(data, TouchPhase.Ended);
	}

	private void OnTouchCanceled(TouchInput.TouchEventData data) {
		OnTouchChanged(data, TouchPhase.Canceled);
	}

	/// <summary>
	/// All four touch phases arrive here. Input is dropped while moves are not allowed or while a
	/// booster is waiting for a slot.
	/// </summary>
	private void OnTouchChanged(TouchInput.TouchEventData data, TouchPhase phase) {
		if (!AppBoardControllerObject.CanCurrentlyMakeMoves()) {
			return;
		}

		// A staged booster takes the touch: lifted over a slot, it is used there instead of a swap.
		if (BoostController.Instance.WaitingForTouchSelection(AppBoardControllerObject.BoardAsType<AppPuzzleBoard>())) {
			return;
		}

		if (AppUserInfo.Instance.HintsEnabled && TouchInput.IsTouchDown) {
			HideHint();
		}
		
		// Proceeds only when the detector reports exactly two slots and ValidMove accepts them.
		TileSlot[] slots = _swapDetector.SwappedTileSlots(AppBoardControllerObject, data, phase);
		if (slots != null && slots.Length == 2 && AppBoardControllerObject.ValidMove(slots)) {
			// stop detecting until the end of the transition.
			_swapDetector.Reset();

			Tile tile1 = slots[0].TileObject;
			tile1.EndShowSelected();

			Tile tile2 = slots[1].TileObject;
			tile2.EndShowSelected();

			AppBoardControllerObject.ClearSwappedSlots();
			// Both tiles stop showing selection, and the previous swap pair is cleared before the
			// new pair, looked up from the tiles' own positions, is stored.
			AppBoardControllerObject.SetSwappedSlots(Board.SlotAtPosition<TileSlot>(tile1.SlotX, tile1.SlotY),
			                                        Board.SlotAtPosition<TileSlot>(tile2.SlotX, tile2.SlotY));
			TransitionToState(AppBoardStateSwapping.stateName);
		}
	}

	private void ScheduleHint() {
		if (AppBoardControllerObject.InTutorial()) {
			return;
		}

		// For example, entering Idle at Time.time 12.0 sets the hint for 17.0. HideHint calls this
		// again, so each touch restarts the five-second wait.
		_showHintTime = Time.time + DELAY_UNTIL_HINT;
	}

	/// <summary>
	/// Any exception while marking tiles is swallowed; _showHintTime then stays set, so the next
	/// update tries again.
	/// </summary>
	void ShowHint() {
		try {
			HashSet<ITileSlot> tilesInHint = AllTilesInSuggestedMatch();
			foreach (TileSlot slot in tilesInHint) {
				slot.TileObject.TileState = Tile.State.Hint;
			}
					
			_showHintTime = 0;
		} catch (System.Exception) {
		}
	}

	void HideHint() {
		HashSet<ITileSlot> tilesInHint = AllTilesInSuggestedMatch();
		foreach (TileSlot slot in tilesInHint) {
			slot.TileObject.TileState = Tile.State.Idle;
		}

		ScheduleHint();
	}

	/// <summary>
	/// Builds the slots to highlight from the match's slots. For a special swap both swap slots are
	/// added; otherwise slot1ToSwap is removed and slot2ToSwap is added. An empty set is returned
	/// when there is no suggestion, so ShowHint and HideHint then change nothing.
	/// </summary>
	private HashSet<ITileSlot> AllTilesInSuggestedMatch() {
		MatchedTiles suggestedMatch = AppBoardControllerObject.levelState.suggestedMatch;
		if (suggestedMatch == null) {
			return new HashSet<ITileSlot>();
		}
		
		HashSet<ITileSlot> allTilesInHint = new HashSet<ITileSlot>(suggestedMatch.TileSlots);
		if (suggestedMatch.isSpecialSwap) {
			allTilesInHint.Add(suggestedMatch.slot1ToSwap);
			allTilesInHint.Add(suggestedMatch.slot2ToSwap);
		} else {
			allTilesInHint.Remove(suggestedMatch.slot1ToSwap);
			allTilesInHint.Add(suggestedMatch.slot2ToSwap);
		}
		
		return allTilesInHint;
	}

	private void OnTutorialFinish() {
		ScheduleHint();
	}

	/// <summary>
	/// Broadcasts one DestroyTilesEvent per tile type in the whole-game counter, then one
	/// DestroyTilesSingleMoveEvent per type in the current-move counter. Only the current-move
	/// counter is cleared afterwards.
	/// </summary>
	private void CompleteQuestsForMove() {
		int id = AppGameController.Instance.PuzzleGame.levelData.levelData.levelId;
		// Add in the stunned gophers thing, since we will never  have Matched a gopher
		if(AppBoardControllerObject.levelState.stunnedGopherThisTurn) {
			AppBoardControllerObject.levelState.tileCounterCurrentMove[Tile.TileType.TileTypeGopher] = 1;
			int count = AppBoardControllerObject.levelState.tileCounterGame.GetValueOrDefault(Tile.TileType.TileTypeGopher);
			AppBoardControllerObject.levelState.tileCounterGame[Tile.TileType.TileTypeGopher] = count + 1;
		}

		// Iterate through all the tiles that were destroyed in this move across all matches
		foreach (var destroyed in AppBoardControllerObject.levelState.tileCounterGame) {
			DestroyTilesEvent evt = new DestroyTilesEvent(id.ToString(), (int)destroyed.Key, destroyed.Value);
			EventManager.BroadcastEvent(evt);			
		}
		// Iterate through all the tiles that were destroyed all at once in a single move
		foreach (var destroyed in AppBoardControllerObject.levelState.tileCounterCurrentMove) {
			DestroyTilesSingleMoveEvent evt = new DestroyTilesSingleMoveEvent(id.ToString(), (int)destroyed.Key, destroyed.Value);
			EventManager.BroadcastEvent(evt);			
		}
		AppBoardControllerObject.levelState.tileCounterCurrentMove.Clear();	
	}
}

}
