/*
 * Runs a player swap of two tiles as a small state machine driven from OnStateUpdate. Entry moves
 * each tile into the other's slot and distorts the board around the swap. Once both tiles are
 * idle, the swap is checked. A special combination leads to the special swap state, a swap that
 * makes a match leads to matching, and free-move mode returns straight to idle. Any other swap
 * moves the tiles back, plays the invalid sound and returns to idle.
 */
using Belsavel.Core;
using Belsavel.Puzzle;
using Belsavel.Audio;
using UnityEngine;

namespace Belsavel.Game
{
	public class AppBoardStateSwapping : AppBoardStateBehaviour
	{
		public const string SFX_VALID_SWAP = "sfx_board_swap.wav";
		public const string SFX_INVALID_SWAP = "sfx_board_nomatch.wav";
		public static readonly string stateName = "Swapping";
		public static readonly string autoPlayStateTrigger = "AutoPlaySwapping";
		/// <summary>
		/// Progresses SwappingTo, then CheckingSwap, then either Idle with a state transition or
		/// SwappingBack and then Idle.
		/// </summary>
		SwapState _swapState;
		[SerializeField]
		TileSlot _tileSlot1;
		[SerializeField]
		TileSlot _tileSlot2;

		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			// The slots are copied into fields before the controller's swapped-slot record is
			// cleared. They are written back with SetSwappedSlots only if the swap is accepted.
			_tileSlot1 = AppBoardControllerObject.levelState.slot1Swapped;
			_tileSlot2 = AppBoardControllerObject.levelState.slot2Swapped;
			SwapTiles();
			AppBoardControllerObject.ClearSwappedSlots();
			_swapState = SwapState.SwappingTo;

			DistortTiles();

		}

		void DistortTiles()
		{
			var board = this.Board as AppPuzzleBoard;
			// The distortion is centred on the midpoint of the two slots; for slots at (2,3) and
			// (3,3) the centre is (2.5, 3).
			board.DisplaceTiles(new UnityEngine.Vector2(
				(_tileSlot1.X + _tileSlot2.X) / 2f,
				(_tileSlot1.Y + _tileSlot2.Y) / 2f),
				AppConstants.Instance.SwapDeformRadius,
				AppConstants.Instance.SwapDeformMagnitude);
		
		}

		/// <summary>
		/// Reassigns each tile to the other's slot, so a second call puts both back. The Swapping
		/// tile state is what OnStateUpdate waits on until the tiles report Idle.
		/// </summary>
		void SwapTiles()
		{
			var t1 = _tileSlot1.TileObject;
			var t2 = _tileSlot2.TileObject;
			
			t1.AssignSlot(_tileSlot2);
			t2.AssignSlot(_tileSlot1);
			
			t1.TileState = Tile.State.Swapping;
			t2.TileState = Tile.State.Swapping;
		}
		
		public override void OnStateUpdate(Animator animator, AnimatorStateInfo animatorStateInfo, int layerIndex)
		{
			switch (_swapState)
			{
			case SwapState.SwappingTo:
				// Waits until the tiles now in both slots are Idle, meaning their move has
				// finished.
				if (_tileSlot1.TileObject.TileState == Tile.State.Idle && _tileSlot2.TileObject.TileState == Tile.State.Idle)
				{
					_swapState = SwapState.CheckingSwap;
				}
			break;
			
			case SwapState.CheckingSwap:
				bool illegalSwap = false;

				// In free-move mode any swap is accepted with no match check, and the board
				// returns to idle.
				if (AppBoardControllerObject.freeMove || illegalSwap)
				{
					_swapState = SwapState.Idle;
					StateMachineUtils.TransitionToState(animator, AppBoardStateIdle.stateName);
				}
				else
				{
					string nextState = null;
					// The special-effect check runs before the ordinary match check. If the
					// factory returns null, nextState stays null and the tiles are swapped back.
					var specialSwapType = _tileSlot1.SwapSpecialEffectWithSlot(_tileSlot2);
					if (specialSwapType != SpecialSwapType.None)
					{
						var specialSwap = SpecialSwapFactory.MakeSpecialSwap(specialSwapType);
						if (specialSwap != null)
						{
							AppBoardControllerObject.levelState.specialSwap = specialSwap;
							nextState = AppBoardStateSpecialSwap.stateName;
						}
					}
					else if (CheckLegalSwap(_tileSlot1, _tileSlot2))
					{
						// The move is counted here only for ordinary swaps; the special path
						// counts it in AppBoardStateSpecialSwap.OnStateEnter.
						AppBoardControllerObject.UpdateGameWithMoveMade();
						nextState = AppBoardStateMatching.stateName;
						AudioController.Instance.PlaySFX(SFX_VALID_SWAP, 1f, 0f);
					}

					if (nextState != null)
					{
						_swapState = SwapState.Idle;
						// The swapped slots are recorded again so the next state can read
						// slot1Swapped and slot2Swapped.
						AppBoardControllerObject.SetSwappedSlots(_tileSlot1, _tileSlot2);
						AppBoardControllerObject.levelState.playerMadeMoveThisTurn = true;
						AppBoardControllerObject.levelState.suggestedMatch = null;
						StateMachineUtils.TransitionToState(animator, nextState);
					}
					else
					{
						SwapTiles();
						_swapState = SwapState.SwappingBack;
					}
				}
				break;
			
			case SwapState.SwappingBack:
				if (_tileSlot1.TileObject.TileState == Tile.State.Idle && _tileSlot2.TileObject.TileState == Tile.State.Idle)
				{
					_swapState = SwapState.Idle;
					AudioController.Instance.PlaySFX(SFX_INVALID_SWAP, 1f, 0f);
					StateMachineUtils.TransitionToState(animator, AppBoardStateIdle.stateName);
				}
				break;
			}
		}

		public override void OnStateExit(Animator animator, AnimatorStateInfo animatorStateInfo, int layerIndex)
		{
			// This runs on every exit, including after an invalid swap that moved the tiles back.
			TutorialAction.OnSwapMade();
			// Reset for the next swap.
			_tileSlot1 = null;
			_tileSlot2 = null;
		}

		bool CheckLegalSwap(TileSlot slot1, TileSlot slot2)
		{
			// Searches for a match from slot1 first, then from slot2, using the same fetched
			// object. The swap is legal once the match holds at least three slots; for example, a
			// three-in-a-row completed by slot1 gives a count of 3 and returns true.
			var matchedTiles = MatchedTiles.Registry.Fetch();
			Board.MatchFinder.FindMatchForTileSlot(slot1, matchedTiles);
			if (matchedTiles.TileSlots.Count >= 3)
				return true;

			Board.MatchFinder.FindMatchForTileSlot(slot2, matchedTiles);
			if (matchedTiles.TileSlots.Count >= 3)
				return true;

			return false;
		}
		
		enum SwapState
		{
			Idle,
			SwappingTo,
			CheckingSwap,
			SwappingBack
		}
	}
}
