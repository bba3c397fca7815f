using System.Collections.Generic;
using UnityEngine;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	/// <summary>
	/// Entered from Idle when no move is left. The reshufflable tiles are dealt out again, at
	/// random, until the board has no ready match and at least one move; the tiles then slide to
	/// their new slots. If no such order is found the game is impossible.
	/// </summary>
	public class AppBoardStateReshuffling : AppBoardStateBehaviour
	{
		public static readonly string stateName = "Reshuffling";

		const int MAX_ATTEMPTS = 100;

		readonly List<Tile> _movingTiles = new List<Tile>();

		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			_movingTiles.Clear();
			AppBoardController boardController = AppBoardControllerObject;
			AppPuzzleBoard board = BoardAsType<AppPuzzleBoard>();

			List<TileSlot> slots = new List<TileSlot>();
			List<Tile> tiles = new List<Tile>();
			SlotWithTileEnumerator<TileSlot> enumerator = board.SlotWithTileEnumerator<TileSlot>();
			while (enumerator.MoveNext())
			{
				TileSlot slot = enumerator.Current;
				if (board.RowIsInteractable(slot.Y) && slot.Reshufflable())
				{
					slots.Add(slot);
					tiles.Add(slot.TileObject);
				}
			}

			if (slots.Count < 2 || !FindPlayableOrder(board, slots, tiles))
			{
				PlaceTiles(slots, tiles, false);
				boardController.SetGameIsImpossible(true);
				StateMachineUtils.TransitionToState(animator, AppBoardStateIdle.stateName);
				return;
			}

			boardController.levelState.timesReshuffled++;
			PlaceTiles(slots, tiles, true);
		}

		/// <summary>
		/// Tries random orders, using the board's seeded random, and leaves the tiles list in the
		/// first order that works.
		/// </summary>
		bool FindPlayableOrder(AppPuzzleBoard board, List<TileSlot> slots, List<Tile> tiles)
		{
			MatchFinder matchFinder = (MatchFinder)board.MatchFinder;
			MatchedTiles probe = MatchedTiles.Registry.Fetch();
			for (int attempt = 0; attempt < MAX_ATTEMPTS; attempt++)
			{
				for (int i = tiles.Count - 1; i > 0; i--)
				{
					int j = board.random.Next(i + 1);
					Tile swap = tiles[i];
					tiles[i] = tiles[j];
					tiles[j] = swap;
				}
				for (int i = 0; i < slots.Count; i++)
				{
					slots[i].SetTileObjectPointer(tiles[i]);
				}
				if (!HasMatch(board, slots, probe) && matchFinder.FindSuggestedTiles() != null)
				{
					return true;
				}
			}
			return false;
		}

		bool HasMatch(IPuzzleBoard board, List<TileSlot> slots, MatchedTiles probe)
		{
			foreach (TileSlot slot in slots)
			{
				board.MatchFinder.FindMatchForTileSlot(slot, probe);
				if (probe.TileSlots.Count >= 3)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Gives each slot its tile for real; moved tiles slide there.
		/// </summary>
		void PlaceTiles(List<TileSlot> slots, List<Tile> tiles, bool animate)
		{
			for (int i = 0; i < slots.Count; i++)
			{
				slots[i].SetTileObjectPointer(null);
			}
			for (int i = 0; i < slots.Count; i++)
			{
				Tile tile = tiles[i];
				tile.AssignSlot(slots[i]);
				if (animate && tile.tileBehaviour != null && tile.tileBehaviour.transform.position != tile.destination)
				{
					tile.TileState = Tile.State.Shuffling;
					_movingTiles.Add(tile);
				}
			}
		}

		public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			for (int i = 0; i < _movingTiles.Count; i++)
			{
				if (_movingTiles[i].TileState == Tile.State.Shuffling)
				{
					return;
				}
			}
			_movingTiles.Clear();
			StateMachineUtils.TransitionToState(animator, AppBoardStateIdle.stateName);
		}
	}
}
