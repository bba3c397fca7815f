/*
 * Removes the tile in one tapped slot. The use fails when no boost is owned or the slot's tile
 * does not accept this boost. A colored or special tile also adds qualifying neighbours as
 * adjacent-match slots. The match set is passed to the game controller, and then an animation is
 * queued, one boost is spent, the score is updated and a sound plays.
 */
using Belsavel.Puzzle;
using Belsavel.Audio;

namespace Belsavel.Game.Boosts
{
	public class BoostTileRemover : IBoost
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
			return "boost_cutlery_wood.png";
		}
		
		public UseMethod GetUseMethod()
		{
			return UseMethod.UseMethodClickAndSelectToUse;
		}
		
		public bool AttemptToUse( TileSlot slot, AppBoardController boardController )
		{
			if (BoostController.Instance.QuantityOfBoost(this) <= 0) {
				return false;
			}
			
			var affected = slot.AffectedByBoost(BonusType.BonusTypeTileRemover);
			if (!affected) {
                return false;
            }
			
			var matches = MatchedTiles.Registry.Fetch();
			matches.TileSlots.Add(slot);
			matches.activatingSpecial = new SpecialTileActivation{
				removalDelay = BoardAnimationBoostTileRemover.animationDuration,
				origin = slot,
				bonusType = BonusType.BonusTypeTileRemover,
			};

			// Any other primary property type removes only the tapped slot, with no effect on
			// neighbours.
			switch(slot.TileObject.PrimaryProperty.PropertyType()) {
			case TilePrimaryPropertyType.Colored:
			case TilePrimaryPropertyType.Special:
				for (int i = 0; i < slot.Neighbors.Count; ++i) {
					var neighbour = (TileSlot)slot.Neighbors[i];
					// A neighbour is added only if this slot affects it and it accepts
					// adjacent-match effects.
					if (!slot.AffectsAdjacentMatch(neighbour)) continue;
					if (neighbour.AffectedByAdjacentMatch()) {
						matches.adjacentMatchSlots.Add(neighbour);
					}
				}
			    break;
			default:
			    break;
			}

			Singleton<AppGameController>.Instance.AddMatchedTilesToBoardLevelState(matches);

			var boardAnimations = BoardAnimationBoostTileRemover.MakeBoardAnimations(slot);
			boardController.levelState.boardAnimations.Add(boardAnimations);
			
			BoostController.Instance.RemoveSingleBoost(this);
			
			ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.Boost);
			
			Singleton<AudioController>.Instance.PlaySFX( "sfx_boost_tileremover_activate.wav" );
			return true;
		}
	}
}
