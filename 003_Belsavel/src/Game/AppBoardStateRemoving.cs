using System.Collections.Generic;
using UnityEngine;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	/// <summary>
	/// Resolves every queued match: the matched slots take the hit, neighbours take the adjacent
	/// hit, and specials set off on the way queue further matches that are resolved in the same
	/// pass. Then the specials the matches earned are placed, collected ingredients start flying
	/// to their recipes, and the board waits for the animations.
	/// </summary>
	public class AppBoardStateRemoving : AppBoardStateBehaviour
	{
		public static readonly string stateName = "Removing";

		/// <summary>
		/// Guards against specials that keep setting each other off without end.
		/// </summary>
		const int MAX_CASCADE_PASSES = 100;

		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			AppBoardController boardController = AppBoardControllerObject;
			AppBoardLevelState levelState = boardController.levelState;
			List<MatchedTiles> resolved = new List<MatchedTiles>();

			for (int pass = 0; pass < MAX_CASCADE_PASSES && levelState.matchedTiles.Count > 0; pass++)
			{
				List<MatchedTiles> batch = new List<MatchedTiles>(levelState.matchedTiles);
				levelState.matchedTiles.Clear();
				ResolveBatch(boardController, batch);
				resolved.AddRange(batch);
			}
			levelState.matchedTiles.Clear();

			PuzzleBoard board = BoardAsType<PuzzleBoard>();
			foreach (MatchedTiles match in resolved)
			{
				CreateSpecialTile(match.specialToCreate);
				// Adding a special swap's neighbours to its match empties the first swapped slot's
				// neighbour list (AppPuzzleBoard.AddAdjacentTilesToMatch); it is rebuilt here.
				if (match.isSpecialSwap && match.slot1ToSwap != null)
				{
					board.SetupNeighbors(match.slot1ToSwap);
				}
			}

			ResetDamage(levelState);
			boardController.ProcessPendingTileRemovals();
			// The global event's pieces this match took are collected, with its multiplier.
			Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventManager.Instance.GainGlobalEventPoints();
			AppGameController.TriggerPuzzleGameUpdated();
			StateMachineUtils.TransitionToState(animator, AppBoardStatePostRemovalAnimations.stateName);
		}

		/// <summary>
		/// Each slot is updated once with all the matches of the batch that contain it. A
		/// neighbour that no match contains takes one adjacent hit per batch.
		/// </summary>
		void ResolveBatch(AppBoardController boardController, List<MatchedTiles> batch)
		{
			List<TileSlot> slots = new List<TileSlot>();
			Dictionary<TileSlot, List<MatchedTiles>> matchesForSlot = new Dictionary<TileSlot, List<MatchedTiles>>();
			foreach (MatchedTiles match in batch)
			{
				foreach (ITileSlot itr in match.TileSlots)
				{
					TileSlot slot = itr as TileSlot;
					if (slot == null)
					{
						continue;
					}
					List<MatchedTiles> matches;
					if (!matchesForSlot.TryGetValue(slot, out matches))
					{
						matches = new List<MatchedTiles>();
						matchesForSlot.Add(slot, matches);
						slots.Add(slot);
					}
					if (!matches.Contains(match))
					{
						matches.Add(match);
					}
				}
			}

			Dictionary<MatchedTiles, Tile.Color> matchColors = new Dictionary<MatchedTiles, Tile.Color>();
			foreach (MatchedTiles match in batch)
			{
				matchColors[match] = MatchColor(match);
			}

			foreach (TileSlot slot in slots)
			{
				slot.UpdateWithMatches(boardController, matchesForSlot[slot]);
			}

			HashSet<TileSlot> hitAdjacent = new HashSet<TileSlot>();
			foreach (MatchedTiles match in batch)
			{
				foreach (TileSlot neighbor in match.adjacentMatchSlots)
				{
					if (neighbor == null || matchesForSlot.ContainsKey(neighbor) || !hitAdjacent.Add(neighbor))
					{
						continue;
					}
					UpdateWithAdjacentMatch(boardController, neighbor, match, matchColors[match]);
				}
			}
		}

		/// <summary>
		/// A layered tile reports each layer it loses as a removal; a tile left with nothing is
		/// removed.
		/// </summary>
		void UpdateWithAdjacentMatch(AppBoardController boardController, TileSlot slot, MatchedTiles match, Tile.Color matchColor)
		{
			Tile tile = slot.TileObject;
			if (tile == null || !slot.AffectedByAdjacentMatch())
			{
				return;
			}
			if (matchColor != Tile.Color.None)
			{
				tile.AdjacentMatchColor = matchColor;
			}
			bool losesLayer = tile.CanRemoveLayerFromAdjacentMatch();
			tile.UpdatePropertiesWithAdjacentMatch(boardController, match.RemovalDelay);
			if (tile.CanBeRemoved())
			{
				boardController.UpdateGameWithTileRemovalAtSlot(slot, match, tile.PrimaryProperty);
				slot.DestroyTile(match.RemovalDelay, true, boardController.IsRecipeType(tile.PrimaryProperty.RecipeIngredient), false, boardController);
			}
			else if (losesLayer)
			{
				boardController.UpdateGameWithTileRemovalAtSlot(slot, match, tile.PrimaryProperty);
			}
		}

		/// <summary>
		/// The colour of the match's tiles, None when it has no coloured tile.
		/// </summary>
		static Tile.Color MatchColor(MatchedTiles match)
		{
			foreach (ITileSlot itr in match.TileSlots)
			{
				TileSlot slot = itr as TileSlot;
				if (slot != null && slot.TileObject != null && slot.TileObject.TileColor != Tile.Color.None)
				{
					return slot.TileObject.TileColor;
				}
			}
			return Tile.Color.None;
		}

		/// <summary>
		/// The special goes in the slot the matching state chose, once that slot is empty.
		/// </summary>
		void CreateSpecialTile(SpecialTileDescriptor descriptor)
		{
			if (descriptor == null || descriptor.specialTileType == SpecialTileType.None || descriptor.slot == null || descriptor.slot.HasTile())
			{
				return;
			}
			if (!descriptor.slot.CanContainTile())
			{
				return;
			}
			AppTileMessage message = new AppTileMessage();
			message.primary.type = TilePrimaryPropertyType.Special;
			message.primary.special = new TilePrimaryPropertySpecialMessage();
			message.primary.special.specialType = descriptor.specialTileType;
			message.primary.special.tileColor = descriptor.tileColor;

			PuzzleBoard board = BoardAsType<PuzzleBoard>();
			Tile tile = board.AddTileAtSlot(descriptor.slot, message) as Tile;
			if (tile != null)
			{
				tile.SetupTileObject(board.WorldPositionFromGamePosition(descriptor.slot.X, descriptor.slot.Y), descriptor.slot, true);
			}
		}

		void ResetDamage(AppBoardLevelState levelState)
		{
			levelState.maxDamagePerProperty = 0;
			SlotEnumerator<TileSlot> slots = Board.SlotEnumerator<TileSlot>();
			while (slots.MoveNext())
			{
				slots.Current.ResetDamageCount();
			}
		}
	}
}
