/*
 * Runs the butterfly step of the board state machine. On entry it caches the clearable
 * butterflies. Each update then waits until none of them has canMove false. Next it sends recipe
 * butterflies, then board butterflies, to random qualifying tiles whose color matches theirs, or
 * to any color for a None butterfly. When none of the board's butterflies is still moving, it
 * moves to the Orangutan state. Both passes share TargetedSlots, so a slot claimed by a recipe
 * butterfly cannot be picked by a board butterfly, and the two handled flags keep each pass to one
 * run per entry even though OnStateUpdate runs every frame.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Puzzle;
using UnityEngine;

namespace Belsavel.Game
{
	public class AppBoardStateButterfly : AppBoardStateBehaviour
	{
		#region Properties

		public static readonly string stateName = "Butterfly";

		public override string StateName
		{
			get { return stateName; }
		}

		/// <summary>
		/// Falls back to an empty list whenever the cached value is null, including when
		/// ClearableButterflies returned null, so HasPendingButterflies then reports nothing
		/// pending.
		/// </summary>
		List<Butterfly> CachedClearableButterflies
		{
			get
			{
				if (_cachedClearableButterflies == null)
				{
					_cachedClearableButterflies = new List<Butterfly>();
				}

				return _cachedClearableButterflies;
			}
		}

		/// <summary>
		/// Fetched from the board once, on first access, and then kept for the life of this
		/// behaviour.
		/// </summary>
		List<Butterfly> PuzzleBoardButterflies
		{
			get
			{
				if (_puzzleBoardButterflies == null)
				{
					_puzzleBoardButterflies = AppPuzzleBoard.Butterflies;
				}

				return _puzzleBoardButterflies;
			}
		}

		/// <summary>
		/// The 'as' cast yields null when the board is not an AppPuzzleBoard; a null result is not
		/// cached, so the cast is retried on the next access.
		/// </summary>
		AppPuzzleBoard AppPuzzleBoard
		{
			get
			{
				if (_appPuzzleBoard == null)
				{
                    _appPuzzleBoard = AppBoardControllerObject.Board as AppPuzzleBoard;
				}

				return _appPuzzleBoard;
			}
		}

		List<TileSlot> TargetedSlots
		{
			get
			{
				if (_targetedSlots == null)
				{
					_targetedSlots = new List<TileSlot>();
				}

				return _targetedSlots;
			}
		}

		#endregion

		#region Member Variables
		List<Butterfly> _cachedClearableButterflies;
		bool _hasHandledRecipeButterflies;
		bool _hasHandledBoardButterflies;
		List<Butterfly> _puzzleBoardButterflies;
		AppPuzzleBoard _appPuzzleBoard;
		List<TileSlot> _targetedSlots;

		#endregion

		#region StateMachineBehaviour Methods

		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		    // When post-settle actions are ignored the board flag keeps its value, so board
		    // butterflies already handled by an earlier entry are not sent again.
		    if (!AppBoardControllerObject.levelState.ignorePostSettleActions)
			{
				_hasHandledBoardButterflies = false;
			}
			_hasHandledRecipeButterflies = false;
			TargetedSlots.Clear();
			CacheClearableButterflies();
			// Running an update right away lets the state finish in the same frame when nothing is
			// pending.
			OnStateUpdate(animator, stateInfo, layerIndex);
		}

		public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if (HasPendingButterflies())
			{
				return;
			}

			if (!_hasHandledRecipeButterflies)
			{
				HandleRecipeButterflies();
			}

			if (!_hasHandledBoardButterflies)
			{
				HandleBoardButterflies();
			}

			if (!AllButterfliesDoneFlying())
			{
				return;
			}

			StateMachineUtils.TransitionToState(animator, AppBoardStateOrangutan.stateName);
		}


		bool AllButterfliesDoneFlying()
		{
			foreach (Butterfly butterfly in PuzzleBoardButterflies)
			{
				if (butterfly.moving)
				{
					return false;
				}
			}
			return true;
		}
		#endregion

		#region Helper Methods

		void CacheClearableButterflies()
		{
			_cachedClearableButterflies = AppGameController.Instance.ClearableButterflies();
		}

		bool HasPendingButterflies()
		{
			foreach (Butterfly butterfly in CachedClearableButterflies)
			{
				if (!butterfly.canMove)
				{
					return true;
				}
			}

			return false;
		}

		void HandleRecipeButterflies()
		{
			_hasHandledRecipeButterflies = true;
			List<Butterfly> recipeButterflies = new List<Butterfly>();
			foreach (var puzzleBoardButterfly in PuzzleBoardButterflies)
			{
				if (puzzleBoardButterfly.FlyingFromRecipe)
				{
					recipeButterflies.Add(puzzleBoardButterfly);	
				}
			}
			HandleButterflies(recipeButterflies);
		}

		void HandleBoardButterflies()
		{
			_hasHandledBoardButterflies = true;
			var nonRecipeButterfies = new List<Butterfly>();
			foreach (var puzzleBoardButterfly in PuzzleBoardButterflies)
			{
				if (!puzzleBoardButterfly.FlyingFromRecipe)
				{
					nonRecipeButterfies.Add(puzzleBoardButterfly);						
				}
			}
			HandleButterflies(nonRecipeButterfies);
		}

		void HandleButterflies(List<Butterfly> butterflies)
		{
			// get all TileSlots with some tile already (include tiles that can be coated with a butterfly)
			var enumerator = AppPuzzleBoard.SlotWithTileEnumerator<TileSlot>();
			// A slot qualifies only if it is not already targeted, its tile carries no butterfly,
			// the slot is not trapped, and the tile is colored or special with a color other than
			// None.
			List<TileSlot> availableSlots = new List<TileSlot>();
			while (enumerator.MoveNext())
			{
				var slot = enumerator.Current;

				if (TargetedSlots.Contains(slot))
				{
					continue;
				}

				if (slot.TileObject.secondaryProperties.ContainsKey(TileSecondaryPropertyType.Butterfly))
				{
					continue;
				}

				if (slot.properties.ContainsKey(TileSlotPropertyType.Trapped))
				{
					continue;
				}

				if (slot.TileObject.PrimaryProperty.PropertyType() != TilePrimaryPropertyType.Colored &&
				    slot.TileObject.PrimaryProperty.PropertyType() != TilePrimaryPropertyType.Special)
				{
					continue;
				}

				if (slot.TileObject.TileColor == Tile.Color.None ||
				    slot.TileObject.TileColor == Tile.Color.None)
				{
					continue;
				}

				availableSlots.Add(slot);
			}

			// Shuffling turns the first color match found below into a random pick among the
			// qualifying slots.
			ListExtensions.Shuffle(availableSlots);
			for (int i = 0; i < butterflies.Count; ++i)
			{
				Butterfly butterfly = butterflies[i];

				Tile tile = butterfly.CurrentTile();
				bool currentTileFrozen = false;
				if (tile != null)
				{
					TileSlot slot = Board.SlotAtPosition<TileSlot>(tile.SlotX, tile.SlotY);
					if (slot != null)
					{
						currentTileFrozen = slot.properties.ContainsKey(TileSlotPropertyType.Trapped);
					}
				}

				// skip if the butterfly is removed or cannot move
				if (butterfly.removed ||
						!butterfly.canMove ||
						currentTileFrozen)
				{
					continue;
				}

				// don't move for "stock" levels.
				if (butterfly.slotY != -1 && (
					butterfly.slotY < AppPuzzleBoard.topVisibleRow ||
					butterfly.slotY >= AppPuzzleBoard.FirstNonInteractableRow))
				{
					// A slotY of -1 skips the row test; otherwise the row must lie in
					// [topVisibleRow, FirstNonInteractableRow), so with 2 and 11 rows 2 through 10
					// pass and rows 1 or 11 are skipped.
					continue;
				}


				// move the butterly to the first color-matched, open slot
				for (int j = 0; j < availableSlots.Count; ++j)
				{
					TileSlot slot = availableSlots[j];

					// if None, no conditions
					// otherwise the colors must match
					if (butterfly.TileColor != Tile.Color.None && 
						slot.TileObject.TileColor != butterfly.TileColor)
					{
						continue;
					}


					butterfly.FlyToSlot(slot);
					TargetedSlots.Add(slot);
					// Removing the slot keeps two butterflies in this call from sharing it, and
					// the break leaves the loop right after, so the index shift does no harm;
					// TargetedSlots carries the claim into the next pass.
					availableSlots.Remove(slot);
					break;
				}
			}
		}
		#endregion

	}
}
