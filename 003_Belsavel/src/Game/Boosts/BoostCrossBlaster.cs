/*
 * Clears a full row and column through a tapped slot. It builds a match set of the origin plus
 * every slot in its row and column, tags it as a cross-blaster special with one affected row and
 * one affected column, and hands it to the game controller to resolve. It then queues the matching
 * animation, spends one boost through BoostController, triggers a boost score update and plays its
 * sound.
 */
using System.Collections.Generic;
using Belsavel.Puzzle;
using Belsavel.Audio;

namespace Belsavel.Game.Boosts
{
	public class BoostCrossBlaster : IBoost
	{		
		private AppItemMessage _item;
		
		public AppItemMessage Item {
			get {
				return _item;
			}
			set {
				_item = value;
			}
		}
		
		public string BoostIconName()
		{
			return "boost_cutlery_silver.png";
		}
		
		public UseMethod GetUseMethod()
		{
			return UseMethod.UseMethodClickAndSelectToUse;
		}
		
		public bool AttemptToUse( TileSlot slot, AppBoardController boardController )
		{
			// With no boosts left it returns false before touching the board.
			if (BoostController.Instance.QuantityOfBoost(this) <= 0) {
				return false;
			}
			
			var slots = boardController.Board.SlotsInRow(slot.Y); 
			// The origin appears in both the row list and the column list; UnionWith merges them
			// into the match set.
			slots.AddRange(boardController.Board.SlotsInColumn(slot.X));
			
			var spanRows = new HashSet<int>();
			spanRows.Add(slot.Y);
			var spanColumns = new HashSet<int>();
			spanColumns.Add(slot.X);
						
			var matches = MatchedTiles.Registry.Fetch();
			matches.TileSlots.Add(slot);
			
			matches.activatingSpecial = new SpecialTileActivation{
				removalDelay = BoardAnimationBoostCrossBlaster.animationDuration,
				specialTileType = SpecialTileType.CrossBlaster,
				origin = slot,
				bonusType = BonusType.BonusTypeCrossBlaster,
				affectedRows = spanRows,
				affectedColumns = spanColumns,
			};
			
			matches.TileSlots.UnionWith(slots);
			
			Singleton<AppGameController>.Instance.AddMatchedTilesToBoardLevelState(matches);
			
			var boardAnimations = BoardAnimationBoostCrossBlaster.MakeBoardAnimations(slot, boardController);
			boardController.levelState.boardAnimations.Add(boardAnimations);
			
			// Spent only after the match and animation are queued.
			BoostController.Instance.RemoveSingleBoost(this);
			
			ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.Boost);
			
			Singleton<AudioController>.Instance.PlaySFX( "sfx_boost_crossblaster_activate.wav" );
			return true;
		}
	}
}
