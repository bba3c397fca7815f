/*
 * Runs the gopher's end-of-turn step in the board state machine. OnStateEnter decides whether the
 * gopher digs into a lower slot, digs out at the top visible row, or does nothing; in the last
 * case it routes straight on to the removing, idle or conveyor belt state. When a dig starts, it
 * records the start time and sets either nextGopherSlot or gopherReachedTop. OnStateUpdate then
 * waits GOPHER_DIG_TIME seconds and either swaps the gopher with the target slot's tile and goes
 * to Matching, or destroys the gopher and goes to Removing.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Puzzle;
using Belsavel.Audio;

namespace Belsavel.Game {
public class AppBoardStateGopherFindSwap : AppBoardStateBehaviour {
	public static readonly string stateName = "GopherFindSwap";

	/// <summary>
	/// Seconds OnStateUpdate waits after the dig starts before moving or removing the gopher.
	/// </summary>
	static float GOPHER_DIG_TIME = 1.0f;

	/// <summary>
	/// Time.time when the dig began; it is read only while nextGopherSlot or gopherReachedTop is
	/// set.
	/// </summary>
	float gopherDigStartTime = 0;
	TileSlot nextGopherSlot = null;
	bool gopherReachedTop = false;

	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { 
		// Reset on every entry so a target left from an earlier turn cannot trigger in
		// OnStateUpdate.
		nextGopherSlot = null;
		gopherReachedTop = false;

		AppPuzzleBoard appBoard = AppBoardControllerObject.BoardAsType<AppPuzzleBoard>();
		if (appBoard.gopherTile != null) {
			TilePrimaryPropertyGopher gopher = appBoard.gopherTile.PrimaryProperty as TilePrimaryPropertyGopher;
			if (gopher != null && !AppGameController.Instance.ReachedGoal()) {
				// CanMove is read before DoEndTurnAction runs, and a move also requires that the
				// player made a move this turn.
				bool movesGopher = gopher.CanMove() && AppBoardControllerObject.levelState.playerMadeMoveThisTurn;
				gopher.DoEndTurnAction();
				if (movesGopher) {
					nextGopherSlot = NextTileSlotForGopherTile(appBoard.gopherTile);
					if(nextGopherSlot != null) {
						gopher.StartDigOut();
						AudioController.Instance.PlaySFXNoOverlap("sfx_gopher_move.wav", 10);
						gopherDigStartTime = Time.time; 
						// Returning skips the transitions below; OnStateUpdate ends the state once
						// the dig time has passed.
						return;
					}
					else if(appBoard.topVisibleRow >= appBoard.gopherTile.SlotY) {
						if(appBoard.topVisibleRow == appBoard.gopherTile.SlotY) {
							gopher.StartDigOut();
							AudioController.Instance.PlaySFXNoOverlap("sfx_gopher_top.wav", 10);
						} 
						gopherDigStartTime = Time.time; 
						gopherReachedTop = true;
						return;
					}
				}
			}
		}
		
		// Fallback when no dig starts (no gopher, goal reached, no move this turn, or nowhere to
		// go): pending matches go to Removing, otherwise ignorePostSettleActions chooses Idle over
		// ConveyorBelt.
		if (AppBoardControllerObject.levelState.matchedTiles.Count > 0) {
			StateMachineUtils.TransitionToState(animator, AppBoardStateRemoving.stateName);
		}
		else if(AppBoardControllerObject.levelState.ignorePostSettleActions) {
			StateMachineUtils.TransitionToState(animator, AppBoardStateIdle.stateName);
		}
		else {
			StateMachineUtils.TransitionToState(animator, AppBoardStateConveyorBelt.stateName);
		}
	}
	
	public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		AppPuzzleBoard appBoard = AppBoardControllerObject.BoardAsType<AppPuzzleBoard>();
		Tile gopherTile = appBoard.gopherTile;
		// The gopher's current slot becomes the destination of the tile it swaps with.
		TileSlot gopherSlot = appBoard.SlotAtPosition<TileSlot>(gopherTile.SlotX, gopherTile.SlotY);

		if (nextGopherSlot != null && Time.time - gopherDigStartTime >= GOPHER_DIG_TIME) {
			// swap the gopher with the new tile

			Tile gopher = gopherTile;
			Tile newTile = nextGopherSlot.TileObject;
			
			// Both tiles get new slot assignments and are snapped to the slot positions. For
			// example, a gopher at (3,5) with target (2,4) ends at (2,4), and the tile from (2,4)
			// ends at (3,5).
			gopher.AssignSlot(nextGopherSlot);
			gopher.tileBehaviour.transform.position = nextGopherSlot.transform.position;
			
			newTile.AssignSlot(gopherSlot);
			newTile.tileBehaviour.transform.position = gopherSlot.transform.position;
			
			// Matching rescans the board, since the displaced tile may now complete a match.
			StateMachineUtils.TransitionToState(animator, AppBoardStateMatching.stateName);
		}
		else if(gopherReachedTop && Time.time - gopherDigStartTime >= GOPHER_DIG_TIME) {
			// The board's gopher reference is cleared along with destroying the tile in the
			// gopher's slot.
			appBoard.gopherTile = null;
			gopherSlot.DestroyTile(0, false, false, false, AppBoardControllerObject);
			
			AppGameController.TriggerOnGopherReachedTop();
			
			StateMachineUtils.TransitionToState(animator, AppBoardStateRemoving.stateName);
		}
	}
	
	/// <summary>
	/// Clears the flag that Idle sets before going to Removing, so it affects only one pass through
	/// this state.
	/// </summary>
	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		AppBoardControllerObject.levelState.ignorePostSettleActions = false;
	}
	
	/// <summary>
	/// Picks the swap target one row down. It prefers the slot straight below, then the diagonal
	/// toward the board's centre, then the other diagonal, and returns null when none is usable. A
	/// slot is usable only if it exists, holds a tile, the tile CanBeSwapped, and TileCanFall is
	/// true.
	/// </summary>
	public TileSlot NextTileSlotForGopherTile(Tile gopherTile) {
		AppPuzzleBoard board = AppBoardControllerObject.BoardAsType<AppPuzzleBoard>();

		// This algorithm needs to handle a few cases:
		// 1. We should always try to move the gopher down first if its possible.
		// 2. If not, we should prefer moving in the direction with the center of the puzzle
		// - 2a. If the slot in that direction is not possible, we will fall back to moving in the opposite direction

		TileSlot slotDirectlyBelow = board.SlotAtPosition<TileSlot>(gopherTile.SlotX, gopherTile.SlotY - 1);
		if(slotDirectlyBelow != null 
		   && slotDirectlyBelow.TileObject != null
		   && slotDirectlyBelow.TileObject.CanBeSwapped()
		   && slotDirectlyBelow.TileCanFall()) {
			return slotDirectlyBelow;
		}

		TileSlot slotBelowLeft = board.SlotAtPosition<TileSlot>(gopherTile.SlotX - 1, gopherTile.SlotY - 1);
		TileSlot slotBelowRight = board.SlotAtPosition<TileSlot>(gopherTile.SlotX + 1, gopherTile.SlotY - 1);
		bool slotBelowLeftMoveable = false;
		bool slotBelowRightMoveable = false;

		if (slotBelowLeft != null 
		    && slotBelowLeft.TileObject != null
		    && slotBelowLeft.TileObject.CanBeSwapped()
		    && slotBelowLeft.TileCanFall()) {
			slotBelowLeftMoveable = true;
		}

		if (slotBelowRight != null 
		    && slotBelowRight.TileObject != null
		    && slotBelowRight.TileObject.CanBeSwapped()
		    && slotBelowRight.TileCanFall()) {
			slotBelowRightMoveable = true;
		}

		// With an integer Width of 9, 9 / 2 = 4, so columns 4 to 8 count as the right side and
		// prefer below-left, while columns 0 to 3 prefer below-right.
		bool isOnRightSide = gopherTile.SlotX >= Board.Width / 2;
		if(isOnRightSide) {
			if(slotBelowLeftMoveable) {
				return slotBelowLeft;
			} 
			else if(slotBelowRightMoveable) {
				return slotBelowRight;
			}
		}
		else {
			if(slotBelowRightMoveable) {
				return slotBelowRight;
			} 
			else if(slotBelowLeftMoveable) {
				return slotBelowLeft;
			}
		}
		return null;
	}
}

}
