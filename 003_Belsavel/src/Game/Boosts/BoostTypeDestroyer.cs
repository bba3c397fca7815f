/*
 * Lets the player pick one tile and break every other tile of the same color on the board.
 * AttemptToUse checks the stock and whether the picked slot accepts the boost, then collects the
 * target slots into a MatchedTiles object fetched from its registry. It queues the boost
 * animation, sets the removal delay and gathers slots that count as adjacent matches. It then
 * hands the result to the game controller, and only after that consumes one boost, triggers a
 * score update and plays a sound.
 */
using System;
using System.Collections.Generic;
using Belsavel.Audio;
using Belsavel.Core;
using Belsavel.Game.Storage;
using Belsavel.Tools;
using Belsavel.Puzzle;

namespace Belsavel.Game.Boosts
{
		public class BoostTypeDestroyer : IBoost
		{
				private AppItemMessage _item;

				public BoostTypeDestroyer ()
				{
				}

				public AppItemMessage Item {
						get {
								return _item;
						}
						set {
								_item = value;
						}
				}

				public string BoostIconName ()
				{
						return "boost_cutlery_gold.png";
				}

				public UseMethod GetUseMethod ()
				{
						return UseMethod.UseMethodClickAndSelectToUse;
				}

				/// <summary>
				/// Both the stock check and the slot check return false before anything on the
				/// board or in the boost stock changes. Both arguments are dereferenced, so callers
				/// must pass a slot and a board controller despite the null defaults.
				/// </summary>
				public bool AttemptToUse (TileSlot slot = null, AppBoardController boardController = null)
				{
						var boostController = BoostController.Instance;
						if (boostController.QuantityOfBoost (this) <= 0) {
								return false;
						}

						if (!slot.AffectedByBoost (BonusType.BonusTypeTypeDestroyer)) {
								return false;
						}

						var breakSlots = MatchedTiles.Registry.Fetch ();
						// The picked slot is added only to breakSlots, not affectedSlots, so the
						// animation gets it separately as the origin.
						breakSlots.TileSlots.Add (slot);
						List<TileSlot> affectedSlots = new List<TileSlot> ();

						var enumerator = boardController.Board.SlotWithTileEnumerator<TileSlot> ();
						while (enumerator.MoveNext()) {
								if (enumerator.Current.TileObject.TileColor == slot.TileObject.TileColor) {

										// Same-colored tiles are still left out when their primary
										// property is Breakable or when the type-destroyer special
										// affects none of their properties.
										if (enumerator.Current.TileObject.PrimaryProperty.PropertyType () == TilePrimaryPropertyType.Breakable) {
												continue;
										}
										var affectedProperties = enumerator.Current.PropertiesAffectedBySpecialTileType (SpecialTileType.TypeDestroyer);
										if (affectedProperties.Empty ()) {
												continue;
										}
										breakSlots.TileSlots.Add (enumerator.Current);
										affectedSlots.Add (enumerator.Current);
								}
						}

						List<IBoardAnimation> boardAnims = BoardAnimationBoostTypeDestroyer.MakeBoardAnimations (affectedSlots, slot);
						boardController.levelState.boardAnimations.Add (boardAnims);

						// The removal delay equals the animation duration, so the broken tiles are
						// removed once the animation has played.
						breakSlots.activatingSpecial = new SpecialTileActivation {
								removalDelay = BoardAnimationBoostTypeDestroyer.animationDuration,
								origin = slot
						};

						// if any of the slots cleared create adjacent matches, then we should mark them correctly.
						HashSet<TileSlot> adjacentMatches = new HashSet<TileSlot> ();
						// The set collapses slots reported by several break slots into one entry.
						var fetchedMatches = MatchedTiles.Registry.Fetch ();
						foreach (var breakSlot in breakSlots.TileSlots) {
								boardController.Board.MatchFinder.FindMatchForTileSlot ((TileSlot)breakSlot, fetchedMatches);
								foreach (var adjacentMatchSlot in fetchedMatches.adjacentMatchSlots) {
										adjacentMatches.Add (adjacentMatchSlot);
								}
						}

						// any slots adjacent to the break slots that would count as adjacentMatches for this match should be considered as such
						foreach (TileSlot breakSlot in breakSlots.TileSlots) {
								// A neighbor is marked only if no match already claimed it, it is
								// not being broken itself, the break slot affects it, and it
								// accepts adjacent matches.
								for (int i = 0; i < breakSlot.Neighbors.Count; i++) {
										TileSlot tileSlot = (TileSlot)(object)breakSlot.Neighbors [i];
										if (adjacentMatches.Contains (tileSlot)) {
												continue;
										}
										if (breakSlots.TileSlots.Contains (tileSlot)) {
												continue;
										}
										if (!breakSlot.AffectsAdjacentMatch (tileSlot)) {
												continue;
										}
										if (tileSlot.AffectedByAdjacentMatch ()) {
												breakSlots.adjacentMatchSlots.Add (tileSlot);
										}
								}
						}

						AppGameController.Instance.AddMatchedTilesToBoardLevelState (breakSlots);

						// subtract the boost
						boostController.RemoveSingleBoost (this);

						// recalculate score
						ScoreCalculator.TriggerScoreUpdatedForType (ScoreCalculator.ScoreType.Boost);
						AudioController.Instance.PlaySFX ("sfx_boost_typedestroyer_activate.wav");
						return true;
				}
		}
}
