/*
 * Spreads a spreadable tile after a player move. On entry it collects the neighbors of untrapped
 * spreadable tiles that have the best spread priority and turns one of them, chosen at random,
 * into a new spreadable. It then clears the turn's removed-spreadable flag and waits for board
 * animations to finish before moving to the Butterfly state. The spread happens only if the player
 * moved this turn and no spreadable was removed.
 */
using System;
using System.Collections.Generic;
using Belsavel.Game;
using Belsavel.Puzzle;
using UnityEngine;

namespace Belsavel.Game
{
	public class AppBoardStateSpread : AppBoardStateBehaviour
	{
		const int MAX_PRIORITY = 3;
		/// <summary>
		/// Both collections are reused across entries and cleared at the start of each scan.
		/// </summary>
		List<TileSlot> _slotsToSpread = new List<TileSlot>();
		HashSet<ITileSlot> _visitedSlots = new HashSet<ITileSlot>();

		#region Properties

		public static readonly string  stateName = "Spread";

		public override string StateName
		{
			get { return stateName; }
		}

		#endregion
		#region Member Variables

		#endregion

		#region StateMachineBehaviour Methods

		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if (AppBoardControllerObject.levelState.ignorePostSettleActions)
			{
				// This early path leaves removedSpreadableThisTurn untouched.
				StateMachineUtils.TransitionToState(animator, AppBoardStateButterfly.stateName);
				return;
			}
			AttemptToAddSpreadable();
			// The reset must follow the attempt, because the attempt reads the flag being cleared
			// here.
			ResetSpreadState();
			OnStateUpdate(animator, stateInfo, layerIndex);
		}

		public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			var boardAnimations = AppBoardControllerObject.levelState.boardAnimations;
			if (boardAnimations.Animating())
			{
				return;
			}
			StateMachineUtils.TransitionToState(animator, AppBoardStateButterfly.stateName);
		}
		#endregion

		#region Spreading

		/// <summary>
		/// Keeps only the neighbors that share the smallest nonzero priority seen so far. With
		/// neighbor priorities 3, 2, 3, 2 in scan order, the list becomes [A], then [B]; the second
		/// 3 is skipped, and the result is [B, D]. A neighbor is marked visited only when it is
		/// added, so a slot touching two spreadables counts once, at the priority from the first
		/// source that accepted it.
		/// </summary>
		void GetSpreadableTileSlots()
		{
			_slotsToSpread.Clear();
			_visitedSlots.Clear();

			// priorites go from 0-3 out of lazyness, 0 represents infinity, 1 max priority, 3 least priority
			int priority = MAX_PRIORITY;

			var enumerator = boardController.Board.SlotWithTileEnumerator<TileSlot>();
			while(enumerator.MoveNext())
			{
				TileSlot slot = enumerator.Current;
				if (slot.TileObject.PrimaryProperty.PropertyType() != TilePrimaryPropertyType.Spreadable)
				{
					continue;
				}

				if (slot.properties.ContainsKey(TileSlotPropertyType.Trapped))
				{
					continue;
				}

				TilePrimaryPropertySpreadable spread = slot.TileObject.PrimaryPropertyForType<TilePrimaryPropertySpreadable>();
				for (int i = 0; i < slot.Neighbors.Count; ++i)
				{
					TileSlot neighbor = (TileSlot)slot.Neighbors[i];
					int slotPriority = spread.SpreadFromToPriority(slot, neighbor);

					if (_visitedSlots.Contains(neighbor))
					{
						continue;
					}

					if (slotPriority == 0 || slotPriority > priority)
					{
						continue;
					}

					_visitedSlots.Add(neighbor);

					if (slotPriority < priority)
					{
						_slotsToSpread.Clear();
					}

					_slotsToSpread.Add(neighbor);
					priority = slotPriority;
				}
			}
		}

		void AttemptToAddSpreadable()
		{
			AppBoardLevelState levelState = AppBoardControllerObject.levelState;
			if (!levelState.removedSpreadableThisTurn && levelState.playerMadeMoveThisTurn)
			{
				GetSpreadableTileSlots();
				SelectAndApplySpread();
			}
		}

		void ResetSpreadState()
		{
			AppBoardLevelState levelState = AppBoardControllerObject.levelState;
			levelState.removedSpreadableThisTurn = false;
		}

		void SelectAndApplySpread()
		{
			if (_slotsToSpread.Count > 0)
			{
				// The integer overload excludes the upper bound, so every candidate index is
				// equally likely.
				int index = UnityEngine.Random.Range(0, _slotsToSpread.Count);
				MakeSpreadingHappen(_slotsToSpread[index]);	
			}
		}

		void MakeSpreadingHappen(TileSlot destinationSlot)
		{
			// If the destroy leaves the slot empty, a falling tile is made for it at the slot's
			// world position; either way the slot's tile then gets a fresh spreadable property set
			// to spawn on setup.
			destinationSlot.DestroyTile(0f, true, false, false, AppBoardControllerObject);
			if (destinationSlot.TileObject == null)
			{
				AppTileMessage msg = new AppTileMessage();
				msg.primary.type = TilePrimaryPropertyType.Spreadable;

				AppBoardControllerObject.Board.TileFactory.MakeFallingTileForSlot(msg, destinationSlot, AppBoardControllerObject.Board.WorldPositionFromGamePosition(destinationSlot.X, destinationSlot.Y), AppBoardControllerObject.Board);
			}

			ReplaceTileWithSpreadable(destinationSlot.TileObject);
		}

		void ReplaceTileWithSpreadable(Tile tileToReplace)
		{
			TilePrimaryPropertySpreadable spread = new TilePrimaryPropertySpreadable();
			spread.spawnWhenSetup = true;
			tileToReplace.PrimaryProperty = spread;
		}

		#endregion
	}
}
