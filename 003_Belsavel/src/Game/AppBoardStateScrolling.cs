using UnityEngine;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	/// <summary>
	/// Runs once the board has settled. On a board taller than the screen it scrolls down so that
	/// the topmost tile that holds the scroll (mining rock) sits in the middle of the screen; the
	/// newly shown rows then fill and settle. Afterwards the end-of-turn steps follow: gopher and
	/// conveyor belts first when the level has them, then spreading, butterflies and orangutan.
	/// </summary>
	public class AppBoardStateScrolling : AppBoardStateBehaviour
	{
		public static readonly string stateName = "Scrolling";

		const float SCROLL_SPEED = 2.0f;

		bool _scrolling;

		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			_scrolling = false;
			AppPuzzleBoard board = BoardAsType<AppPuzzleBoard>();
			int rows = RowsToScroll(board);
			if (rows > 0)
			{
				board.topVisibleRow += rows;
				board.AdjustMiningHighlight();
				AppBoardControllerObject.boardCameraController.AnimateToOffset(-board.topVisibleRow, SCROLL_SPEED);
				_scrolling = true;
				return;
			}
			StateMachineUtils.TransitionToState(animator, NextState(board));
		}

		public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if (!_scrolling || AppBoardControllerObject.boardCameraController.Animating)
			{
				return;
			}
			_scrolling = false;
			StateMachineUtils.TransitionToState(animator, AppBoardStateFalling.stateName);
		}

		/// <summary>
		/// Rows the window moves down: the first scroll-holding row is kept MaxBoardHeight / 2
		/// rows below the top, and the window never passes the bottom of the board.
		/// </summary>
		int RowsToScroll(AppPuzzleBoard board)
		{
			int lastTopRow = board.Height - board.MaxBoardHeight;
			if (lastTopRow <= board.topVisibleRow)
			{
				return 0;
			}
			int firstHoldingRow = board.Height;
			for (int y = board.topVisibleRow; y < board.Height && firstHoldingRow == board.Height; y++)
			{
				for (int x = 0; x < board.Width; x++)
				{
					TileSlot slot = board.SlotAtPosition<TileSlot>(x, y);
					if (slot != null && slot.PreventsScroll())
					{
						firstHoldingRow = y;
						break;
					}
				}
			}
			int targetTopRow = Mathf.Min(firstHoldingRow - board.MaxBoardHeight / 2, lastTopRow);
			return Mathf.Max(0, targetTopRow - board.topVisibleRow);
		}

		string NextState(AppPuzzleBoard board)
		{
			bool hasTurnEndActions = board.hasActiveGopher || board.conveyorBelts.Count > 0;
			if (hasTurnEndActions && !AppBoardControllerObject.levelState.hasActivatedConveyorBelts)
			{
				return AppBoardStateGopherFindSwap.stateName;
			}
			return AppBoardStateSpread.stateName;
		}
	}
}
