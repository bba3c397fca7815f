/*
 * Implements the effects of swapping special tiles together, plus the record of what triggered a
 * removal and the bomb tile. Each ISpecialSwap class's Apply reads the two swapped slots from
 * boardController.levelState and fetches a MatchedTiles from MatchedTiles.Registry. It fills
 * TileSlots and affectedProperties with the slots whose properties the swap type affects, queues
 * animations, and returns the result. Four of the type-destroyer combinations also set
 * levelState.maxDamagePerProperty to 1. SpecialTileActivation describes the trigger (tile or swap
 * type, origin, affected rows and columns). SpecialTileBomb defines the bomb's match pattern and
 * its 3x3 blast, which it appends to levelState.matchedTiles instead of returning.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.Log;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	/// <summary>
	/// Type destroyer swapped with a line blaster: every tile of the line blaster's color is hit,
	/// and each plain tile among them is animated from the destroyer and may turn into a row or
	/// column blaster.
	/// </summary>
	public class SpecialSwapLineBlasterPlusTypeDestroyer : ISpecialSwap {
		public SpecialSwapLineBlasterPlusTypeDestroyer() {
		}

		public SpecialSwapType Type() {
			return SpecialSwapType.TypeDestroyerPlusLineBlaster;
		}

		public MatchedTiles Apply(AppBoardController boardController) {
			MatchedTiles matchedTiles = MatchedTiles.Registry.Fetch();

			matchedTiles.activatingSpecial = new SpecialTileActivation();
			matchedTiles.activatingSpecial.specialSwapType = this.Type();

			// Both swapped slots are always part of the result, whatever the color loop below
			// finds.
			matchedTiles.TileSlots.Add(boardController.levelState.slot1Swapped);
			matchedTiles.TileSlots.Add(boardController.levelState.slot2Swapped);

			// Requires slot1 to hold a special tile. If slot1 is the type destroyer, slot1/slot2
			// become (line blaster, destroyer); otherwise they keep their order. Either way, slot1
			// ends up as the line blaster, which supplies the color, and slot2 as the destroyer,
			// which gets the rainbow effect and is the animation origin.
			TilePrimaryPropertySpecial specialProperty = boardController.levelState.slot1Swapped.TileObject.PrimaryPropertyForType<TilePrimaryPropertySpecial>();
			TileSlot slot1;
			TileSlot slot2;
			Vector3 origin;
			if(specialProperty.specialTile.Type == SpecialTileType.TypeDestroyer) {
				origin = boardController.levelState.slot1Swapped.transform.position;
				slot1 = boardController.levelState.slot2Swapped;
				slot2 = boardController.levelState.slot1Swapped;
			}
			else {
				origin = boardController.levelState.slot2Swapped.transform.position;
				slot1 = boardController.levelState.slot1Swapped;
				slot2 = boardController.levelState.slot2Swapped;
			}

			BoardAnimationSpecialSwapTypeDestroyer.PlayRainbowActivateOnTileSlot( slot2);
		
			Tile.Color color = slot1.TileObject.TileColor;
			foreach(TileSlot slot in boardController.Board.SlotWithTileEnumerator<TileSlot>()) {
				// The line blaster was already added above, so it is not added a second time or
				// given a conversion animation.
				if(slot == slot1) {
					continue;
				}

				if(color != slot.TileObject.TileColor ) {
					continue;
				}
				
				// Breakable tiles are left alone even when their color matches.
				if(slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Breakable) {
					continue;
				}

				// A slot joins the result only if the swap type affects at least one of its
				// properties; an empty set skips both removal and animation.
				AffectedProperties affectedProperties = slot.PropertiesAffectedBySpecialSwapType(this.Type());
				if(affectedProperties.Empty()) {
					continue;
				}

				matchedTiles.TileSlots.Add(slot);
				matchedTiles.affectedProperties.Update(slot, affectedProperties);

				// Special tiles of the color are removed, but they get no conversion animation, so
				// they never become blasters.
				if(slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Special) {
					continue;
				}

				// A 50/50 roll: Random.value below 0.5 gives a row blaster, otherwise a column
				// blaster, picked separately for each slot.
				SpecialTileType specialType = (UnityEngine.Random.value < 0.5f)?SpecialTileType.RowBlaster:SpecialTileType.ColumnBlaster; 
				// The new blaster type is only handed to the animation when
				// TileCanBeUpdatedAfterMatch allows it for this result; otherwise None is passed
				// and the tile is just destroyed.
				BoardAnimationSpecialSwapTypeDestroyer boardAnimation = BoardAnimationSpecialSwapTypeDestroyer.MakeObject(origin, slot, slot.TileCanBeUpdatedAfterMatch(matchedTiles)?specialType:SpecialTileType.None);
				boardController.levelState.boardAnimations.Add(boardAnimation);
			}
			
			boardController.levelState.maxDamagePerProperty = 1;
			return matchedTiles;
		}
	}

	/// <summary>
	/// Two bombs swapped together: clears a 5x5 area centred on slot2.
	/// </summary>
	public class SpecialSwapTwoBombs : ISpecialSwap {
		public SpecialSwapTwoBombs() {
		}
		
		public SpecialSwapType Type() {
			return SpecialSwapType.TwoBombs;
		}
		
		public MatchedTiles Apply(AppBoardController boardController) {
			TileSlot slot2 = boardController.levelState.slot2Swapped;
			TileSlot slot1 = boardController.levelState.slot1Swapped;
			
			MatchedTiles matchedTiles = MatchedTiles.Registry.Fetch();
			matchedTiles.activatingSpecial = new SpecialTileActivation();
			// Slot2 is the blast centre; slot1 is only hit if it falls inside the 5x5 area.
			matchedTiles.activatingSpecial.origin = slot2;
			PuzzleBoard puzzleBoard = boardController.BoardAsType<PuzzleBoard>();
			
			// Both bomb animations read RemovalDelay before SetRemovalDelay runs at the end, so
			// moving that call changes the delay they receive. The last arguments are 2.0 for
			// slot2 and 1.0 for slot1.
			boardController.AddBombAnimation(slot2.X, slot2.Y, true, matchedTiles.RemovalDelay, slot2.TileObject.TileColor, 2.0f);
			boardController.AddBombAnimation(slot1.X, slot1.Y, true, matchedTiles.RemovalDelay, slot1.TileObject.TileColor, 1.0f);
			
			// x runs from -2 to 2. The five column and row indexes are recorded without clipping
			// to the board: slot2 at (0,0) adds -2..2 to both sets.
			for(int x=-2;x<=2;x++) {
				matchedTiles.activatingSpecial.affectedColumns.Add(slot2.X + x);
				
				matchedTiles.activatingSpecial.affectedRows.Add(slot2.Y + x);
				
				for(int y=-2;y<=2;y++) {
					TileSlot surroundingSlot = puzzleBoard.SlotAtPosition<TileSlot>(slot2.X + x, slot2.Y + y);
					
					// Positions off the board give null and are skipped.
					if(surroundingSlot == null) {
						continue;
					}

					// Slots in rows the board marks as not interactable are left untouched, even
					// inside the blast area.
					if(!puzzleBoard.RowIsInteractable(surroundingSlot.Y)) {
						continue;
					}

					AffectedProperties affectedProperties = surroundingSlot.PropertiesAffectedBySpecialSwapType(this.Type());
					
					if(affectedProperties.Empty()) {
						continue;
					}
					
					matchedTiles.TileSlots.Add(surroundingSlot);

					matchedTiles.affectedProperties.Update(surroundingSlot, affectedProperties);
				}
			}
			
			matchedTiles.activatingSpecial.specialSwapType = this.Type();
			
			matchedTiles.SetRemovalDelay(slot2, null);
			
			return matchedTiles;
		}
	}

	/// <summary>
	/// Two cross blasters swapped together: hits the slots on slot2's diagonals, as returned by
	/// SlotsInDiagonals.
	/// </summary>
	public class SpecialSwapTwoCrossBlasters : ISpecialSwap {
		public SpecialSwapTwoCrossBlasters() {
		}
		
		public SpecialSwapType Type() {
			return SpecialSwapType.TwoCrossBlasters;
		}
		
		public MatchedTiles Apply(AppBoardController boardController) {
			TileSlot slot2 = boardController.levelState.slot2Swapped;
			
			MatchedTiles matchedTiles = MatchedTiles.Registry.Fetch();
			matchedTiles.activatingSpecial = new SpecialTileActivation();
			matchedTiles.activatingSpecial.origin = slot2;
			// Marked as a cross-blaster activation, so ActivatedByBlaster returns true for this
			// result.
			matchedTiles.activatingSpecial.specialTileType = SpecialTileType.CrossBlaster;
			
			// The delay is set before the animation calls so that they receive it.
			matchedTiles.SetRemovalDelay(slot2, null);
			
			// The cast throws if the board is not a PuzzleBoard.
			List<ITileSlot> affectedSlots = ((PuzzleBoard)boardController.Board).SlotsInDiagonals(slot2.X, slot2.Y);
			// The same slot list goes to both the row and the column animation helpers; the
			// trailing flags differ between the two calls.
			boardController.AddRowSlotAnimationsForBlaster(slot2.X, slot2.Y, affectedSlots, false, matchedTiles.RemovalDelay, true, true);
			boardController.AddColumnSlotAnimationsForBlaster(slot2.X, slot2.Y, affectedSlots, false, matchedTiles.RemovalDelay, false, false);

			for(int i = 0; i < affectedSlots.Count; i++) {
				TileSlot slot = (TileSlot) affectedSlots[i];
				
				AffectedProperties affectedProperties = slot.PropertiesAffectedBySpecialSwapType(this.Type());
				if(affectedProperties.Empty()) {
					continue;
				}
				
				matchedTiles.TileSlots.Add(slot);

				matchedTiles.affectedProperties.Update(slot, affectedProperties);
			}			
			
			return matchedTiles;
		}
	}

	/// <summary>
	/// Two line blasters swapped together: acts as a cross on slot2's row and column.
	/// </summary>
	public class SpecialSwapTwoLineBlasters : ISpecialSwap {
		public SpecialSwapTwoLineBlasters() {
		}
		
		public SpecialSwapType Type() {
			return SpecialSwapType.TwoLineBlasters;
		}
		
		public MatchedTiles Apply(AppBoardController boardController) {
			TileSlot slot2 = boardController.levelState.slot2Swapped;
			
			MatchedTiles matchedTiles = MatchedTiles.Registry.Fetch();
			matchedTiles.activatingSpecial = new SpecialTileActivation();
			matchedTiles.activatingSpecial.origin = slot2;
			matchedTiles.activatingSpecial.affectedColumns.Add(slot2.X);
			matchedTiles.activatingSpecial.affectedRows.Add(slot2.Y);
			// Marked as a cross-blaster activation, so ActivatedByBlaster is true through both
			// specialTileType and the TwoLineBlasters swap type.
			matchedTiles.activatingSpecial.specialTileType = SpecialTileType.CrossBlaster;
			
			matchedTiles.SetRemovalDelay(slot2, null);

			// Starts empty and is passed to the row and column animation helpers. The loop below
			// handles whatever the list holds after those calls return.
			List<ITileSlot> slotsInDiagonals = new List<ITileSlot>();
			boardController.AddRowSlotAnimationsForBlaster(slot2.X, slot2.Y, slotsInDiagonals, false, matchedTiles.RemovalDelay, true, true);
			boardController.AddColumnSlotAnimationsForBlaster(slot2.X, slot2.Y, slotsInDiagonals, false, matchedTiles.RemovalDelay, false, false);

			foreach(TileSlot slot in slotsInDiagonals) {
				AffectedProperties affectedProperties = slot.PropertiesAffectedBySpecialSwapType(this.Type());
				if(affectedProperties.Empty()) {
					continue;
				}
				
				matchedTiles.TileSlots.Add(slot);

				matchedTiles.affectedProperties.Update(slot, affectedProperties);
			}			
			
			return matchedTiles;
		}
	}

	/// <summary>
	/// Two type destroyers swapped together: every slot on the board whose properties the swap
	/// affects is hit, regardless of color.
	/// </summary>
	public class SpecialSwapTwoTypeDestroyers : ISpecialSwap {
		public SpecialSwapTwoTypeDestroyers() {
		}
		
		public SpecialSwapType Type() {
			return SpecialSwapType.TwoTypeDestroyers;
		}
		
		public MatchedTiles Apply(AppBoardController boardController) {
			MatchedTiles matchedTiles = MatchedTiles.Registry.Fetch();
			
			matchedTiles.activatingSpecial = new SpecialTileActivation();
			matchedTiles.activatingSpecial.specialSwapType = this.Type();
			
			// Records rows and columns 0 through 8, nine of each, as affected whatever the board
			// size.
			for(int i=0;i < 9; i++) {
				matchedTiles.activatingSpecial.affectedColumns.Add(i);
				matchedTiles.activatingSpecial.affectedRows.Add(i);
			}
			
			TileSlot slot1 = boardController.levelState.slot1Swapped;
			TileSlot slot2 = boardController.levelState.slot2Swapped;
			
			BoardAnimationSpecialSwapTypeDestroyer.PlayRainbowActivateOnTileSlot( slot1);
			BoardAnimationSpecialSwapTypeDestroyer.PlayRainbowActivateOnTileSlot( slot2);

			// SlotEnumerator is used here, not SlotWithTileEnumerator as in the other destroyer
			// swaps. No color or breakable filter applies; only
			// PropertiesAffectedBySpecialSwapType decides.
			foreach(TileSlot slot in boardController.Board.SlotEnumerator<TileSlot>()) {
				
				AffectedProperties affectedProperties = slot.PropertiesAffectedBySpecialSwapType(this.Type());
				if(affectedProperties.Empty()) {
					continue;
				}
				
				matchedTiles.TileSlots.Add(slot);

				matchedTiles.affectedProperties.Update(slot, affectedProperties);

				// Every hit slot gets an animation that starts at slot2's position and converts
				// nothing (None).
				BoardAnimationSpecialSwapTypeDestroyer boardAnimation = BoardAnimationSpecialSwapTypeDestroyer.MakeObject( slot2.transform.position, slot, SpecialTileType.None);
				boardController.levelState.boardAnimations.Add(boardAnimation);
			}

			// Both swapped tiles must carry a special property; their game objects are hidden
			// right away.
			TilePrimaryPropertySpecial specialProperty = slot1.TileObject.PrimaryPropertyForType<TilePrimaryPropertySpecial>();
			specialProperty.SetGameObjectActive(false);

			TilePrimaryPropertySpecial specialProperty2 = slot2.TileObject.PrimaryPropertyForType<TilePrimaryPropertySpecial>();
			specialProperty2.SetGameObjectActive(false);

			// Shows the praise popup under the "InGameTextPraise3" key, with false as the second
			// argument.
			Singleton<AppGameController>.Instance.ShowFlavorTextPopup("InGameTextPraise3", false);
			
			boardController.levelState.maxDamagePerProperty = 1;
			return matchedTiles;
		}
	}

	/// <summary>
	/// A type destroyer swapped with a plain tile: removes every tile of that tile's color, then
	/// collects neighbors that an adjacent match would affect.
	/// </summary>
	public class SpecialSwapTypeDestroyer : ISpecialSwap {
		public SpecialSwapTypeDestroyer() {
		}
		
		public SpecialSwapType Type() {
			return SpecialSwapType.TypeDestroyer;
		}
		
		public MatchedTiles Apply(AppBoardController boardController) {
			// No activatingSpecial is set here, unlike the other swaps in this file.
			MatchedTiles matchedTiles = MatchedTiles.Registry.Fetch();
			
			matchedTiles.TileSlots.Add(boardController.levelState.slot1Swapped);
			matchedTiles.TileSlots.Add(boardController.levelState.slot2Swapped);
			
			Tile.Color color;
			Vector3 origin;
			TileSlot originSlot;
			// Whichever swapped slot holds a special property is the destroyer and the animation
			// origin; the other slot supplies the color. If slot1 is not special, slot2 is assumed
			// to be the destroyer.
			if(boardController.levelState.slot1Swapped.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Special) {
				origin = boardController.levelState.slot1Swapped.transform.position;
				color = boardController.levelState.slot2Swapped.TileObject.TileColor;
				originSlot = boardController.levelState.slot1Swapped;
			}
			else {
				origin = boardController.levelState.slot2Swapped.transform.position;
				color = boardController.levelState.slot1Swapped.TileObject.TileColor;
				originSlot = boardController.levelState.slot2Swapped;
			}

			BoardAnimationSpecialSwapTypeDestroyer.PlayRainbowActivateOnTileSlot( originSlot);
			
			// Unlike the combined swaps, the swapped slots are not skipped here, so a slot that
			// matches the color also goes through the property check.
			foreach(TileSlot slot in boardController.Board.SlotWithTileEnumerator<TileSlot>()) {
				if(color != slot.TileObject.TileColor ) {
					continue;
				}
				
				if(slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Breakable) {
					continue;
				}
				
				AffectedProperties affectedProperties = slot.PropertiesAffectedBySpecialSwapType(this.Type());
				if(affectedProperties.Empty()) {
					continue;
				}
				
				matchedTiles.TileSlots.Add(slot);
				matchedTiles.affectedProperties.Update(slot, affectedProperties);

				BoardAnimationSpecialSwapTypeDestroyer boardAnimation = BoardAnimationSpecialSwapTypeDestroyer.MakeObject(origin, slot, SpecialTileType.None);
				boardController.levelState.boardAnimations.Add(boardAnimation);
			}

			// Slots that already sit in an adjacent match of some matched slot are gathered here,
			// so they are excluded from adjacentMatchSlots below.
			HashSet<TileSlot> matchSlots = new HashSet<TileSlot>();
			// One MatchedTiles from the registry is reused as the target of FindMatchForTileSlot
			// for every matched slot.
			MatchedTiles matchedTilesForSlot = MatchedTiles.Registry.Fetch();
			foreach(TileSlot matchedSlot in matchedTiles.TileSlots) {
				boardController.Board.MatchFinder.FindMatchForTileSlot(matchedSlot, matchedTilesForSlot);
				foreach(TileSlot neighborSlot in matchedTilesForSlot.adjacentMatchSlots) {
					matchSlots.Add(neighborSlot);
				}
			}

			foreach(TileSlot slot in matchedTiles.TileSlots) {
				for(int i = 0; i < slot.Neighbors.Count; i++) {
					TileSlot neighbor = (TileSlot) slot.Neighbors[i];
					// A neighbor is added only if it is not in a found match, is not itself being
					// removed, the matched slot affects it, and it accepts being affected by an
					// adjacent match.
					if(matchSlots.Contains(neighbor)) {
						continue;
					}

					if(matchedTiles.TileSlots.Contains(neighbor)) {
						continue;
					}

					if(!slot.AffectsAdjacentMatch(neighbor)) {
						continue;
					}

					if(!neighbor.AffectedByAdjacentMatch()) {
						continue;
					}
					
					matchedTiles.adjacentMatchSlots.Add(neighbor);
				}
			}
			
			return matchedTiles;
		}
	}

	/// <summary>
	/// Type destroyer swapped with a bomb: every tile of the bomb's color is hit and may be turned
	/// into a bomb.
	/// </summary>
	public class SpecialSwapTypeDestroyerPlusBomb : ISpecialSwap {
		public SpecialSwapTypeDestroyerPlusBomb() {
		}
		
		public SpecialSwapType Type() {
			return SpecialSwapType.TypeDestroyerPlusBomb;
		}
		
		public MatchedTiles Apply(AppBoardController boardController) {
			MatchedTiles matchedTiles = MatchedTiles.Registry.Fetch();
			matchedTiles.activatingSpecial = new SpecialTileActivation();
			matchedTiles.activatingSpecial.specialSwapType = this.Type();
			
			matchedTiles.TileSlots.Add(boardController.levelState.slot1Swapped);
			matchedTiles.TileSlots.Add(boardController.levelState.slot2Swapped);
			
			TileSlot originSlot1;
			TileSlot originSlot2;
			Tile.Color color;
			Vector3 origin;
			TilePrimaryPropertySpecial specialProperty = boardController.levelState.slot1Swapped.TileObject.PrimaryPropertyForType<TilePrimaryPropertySpecial>();
			// Requires slot1 to be special. originSlot1 is always the bomb, which supplies the
			// color and is skipped in the loop. originSlot2 is the destroyer, whose position is
			// the animation origin.
			if(specialProperty.specialTile.Type == SpecialTileType.Bomb) {
				origin = boardController.levelState.slot2Swapped.transform.position;
				originSlot1 = boardController.levelState.slot1Swapped;
				originSlot2 = boardController.levelState.slot2Swapped;
			}
			else {
				origin = boardController.levelState.slot1Swapped.transform.position;
				originSlot1 = boardController.levelState.slot2Swapped;
				originSlot2 = boardController.levelState.slot1Swapped;
			}

			color = originSlot1.TileObject.TileColor;
			BoardAnimationSpecialSwapTypeDestroyer.PlayRainbowActivateOnTileSlot( originSlot2);
			
			foreach(TileSlot slot in boardController.Board.SlotWithTileEnumerator<TileSlot>()) {
				if(slot == originSlot1) {
					continue;
				}

				if(color != slot.TileObject.TileColor ) {
					continue;
				}
				
				if(slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Breakable) {
					continue;
				}
				
				AffectedProperties affectedProperties = slot.PropertiesAffectedBySpecialSwapType(this.Type());
				if(affectedProperties.Empty()) {
					continue;
				}
				
				matchedTiles.TileSlots.Add(slot);
				matchedTiles.affectedProperties.Update(slot, affectedProperties);

				// Tiles that are already bombs are removed without a conversion animation; other
				// specials of the color are still animated and may become bombs.
				if(slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Special) {
					TilePrimaryPropertySpecial specialSlotProperty = slot.TileObject.PrimaryPropertyForType<TilePrimaryPropertySpecial>();
					if(specialSlotProperty.specialTile.Type == SpecialTileType.Bomb) {
						continue;
					}
				}

				// Bomb is passed only when TileCanBeUpdatedAfterMatch allows it; otherwise None.
				BoardAnimationSpecialSwapTypeDestroyer boardAnimation = BoardAnimationSpecialSwapTypeDestroyer.MakeObject(origin, slot, slot.TileCanBeUpdatedAfterMatch(matchedTiles)?SpecialTileType.Bomb:SpecialTileType.None);
				boardController.levelState.boardAnimations.Add(boardAnimation);
			}
			
			boardController.levelState.maxDamagePerProperty = 1;
			return matchedTiles;
		}
	}

	/// <summary>
	/// Type destroyer swapped with a cross blaster: same flow as the bomb combination, but matching
	/// tiles may become cross blasters.
	/// </summary>
	public class SpecialSwapTypeDestroyerPlusCrossBlaster : ISpecialSwap {
		public SpecialSwapTypeDestroyerPlusCrossBlaster() {
		}
		
		public SpecialSwapType Type() {
			return SpecialSwapType.TypeDestroyerPlusCrossBlaster;
		}
		
		public MatchedTiles Apply(AppBoardController boardController) {
			MatchedTiles matchedTiles = MatchedTiles.Registry.Fetch();
			
			matchedTiles.activatingSpecial = new SpecialTileActivation();
			matchedTiles.activatingSpecial.specialSwapType = this.Type();
			
			matchedTiles.TileSlots.Add(boardController.levelState.slot1Swapped);
			matchedTiles.TileSlots.Add(boardController.levelState.slot2Swapped);
			
			TileSlot originSlot1;
			TileSlot originSlot2;
			Tile.Color color;
			Vector3 origin;
			TilePrimaryPropertySpecial specialProperty = boardController.levelState.slot1Swapped.TileObject.PrimaryPropertyForType<TilePrimaryPropertySpecial>();
			// originSlot1 is the cross blaster, which gives the color; originSlot2 is the
			// destroyer, which is the animation origin and gets the rainbow effect.
			if(specialProperty.specialTile.Type == SpecialTileType.CrossBlaster) {
				origin = boardController.levelState.slot2Swapped.transform.position;
				originSlot1 = boardController.levelState.slot1Swapped;
				originSlot2 = boardController.levelState.slot2Swapped;
			}
			else {
				origin = boardController.levelState.slot1Swapped.transform.position;
				originSlot1 = boardController.levelState.slot2Swapped;
				originSlot2 = boardController.levelState.slot1Swapped;
			}

			color = originSlot1.TileObject.TileColor;
			BoardAnimationSpecialSwapTypeDestroyer.PlayRainbowActivateOnTileSlot( originSlot2);
			
			foreach(TileSlot slot in boardController.Board.SlotWithTileEnumerator<TileSlot>()) {
				if(slot == originSlot1) {
					continue;
				}
				
				if(color != slot.TileObject.TileColor ) {
					continue;
				}
				
				if(slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Breakable) {
					continue;
				}
				
				AffectedProperties affectedProperties = slot.PropertiesAffectedBySpecialSwapType(this.Type());
				if(affectedProperties.Empty()) {
					continue;
				}
				
				matchedTiles.TileSlots.Add(slot);
				matchedTiles.affectedProperties.Update(slot, affectedProperties);
				
				if(slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Special) {
					TilePrimaryPropertySpecial specialSlotProperty = slot.TileObject.PrimaryPropertyForType<TilePrimaryPropertySpecial>();
					// Existing cross blasters of the color are removed but not re-animated into
					// cross blasters.
					if(specialSlotProperty.specialTile.Type == SpecialTileType.CrossBlaster) {
						continue;
					}
				}
				
				BoardAnimationSpecialSwapTypeDestroyer boardAnimation = BoardAnimationSpecialSwapTypeDestroyer.MakeObject(origin, slot, slot.TileCanBeUpdatedAfterMatch(matchedTiles)?SpecialTileType.CrossBlaster:SpecialTileType.None);
				boardController.levelState.boardAnimations.Add(boardAnimation);
			}

			boardController.levelState.maxDamagePerProperty = 1;
			return matchedTiles;
		}
	}

	/// <summary>
	/// Describes what caused a removal; the swaps and the bomb fill only the fields that apply to
	/// them.
	/// </summary>
	public class SpecialTileActivation {
		public SpecialTileActivation() {
		}

		public Tile.Color tileColor;
		public SpecialTileType specialTileType;
		public SpecialSwapType specialSwapType;
		public BonusType bonusType;
		/// <summary>
		/// The slot the effect is centred on. It is only set by the two-bomb, two-cross-blaster and
		/// two-line-blaster swaps shown here.
		/// </summary>
		public TileSlot origin;
		public float removalDelay;

		/// <summary>
		/// Column and row indexes the effect covers. They may lie outside the board, as with the
		/// two-bomb swap.
		/// </summary>
		public HashSet<int> affectedColumns = new HashSet<int>();
		public HashSet<int> affectedRows = new HashSet<int>();

		public bool adjacentMatch;

		/// <summary>
		/// True when the activating tile is a row, column or cross blaster. Otherwise it is true
		/// only for the six listed swap types, each involving a line or cross blaster; for example,
		/// TypeDestroyerPlusBomb gives false.
		/// </summary>
		public bool ActivatedByBlaster () {
			switch( specialTileType) {
			case SpecialTileType.ColumnBlaster:
			case SpecialTileType.RowBlaster:
			case SpecialTileType.CrossBlaster:
				return true;
			default:
				switch( specialSwapType) {
				case SpecialSwapType.TwoLineBlasters:
				case SpecialSwapType.BombPlusRowBlaster:
				case SpecialSwapType.BombPlusColumnBlaster:
				case SpecialSwapType.CrossBlasterPlusRowBlaster:
				case SpecialSwapType.CrossBlasterPlusColumnBlaster:
				case SpecialSwapType.TwoCrossBlasters:
					return true;
				default:
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Bomb special tile: formed by a 2x2 match and, when applied, hits the 3x3 block around its
	/// slot.
	/// </summary>
	public class SpecialTileBomb : SpecialTile {
		static SpecialTileType _Type {
			get {
				return SpecialTileType.Bomb;
			}
		}

		static List<MatchPattern> _patterns;
		/// <summary>
		/// Built lazily on first access and then shared by all instances. Together with the origin,
		/// the offsets (0,1), (1,1) and (1,0) form a 2x2 square.
		/// </summary>
		public static List<MatchPattern> Patterns {
            get {
                if(_patterns == null){
                    _patterns = new List<MatchPattern>();

				    MatchPattern bombPattern = new MatchPattern(_Type);
				    bombPattern.offsets.Add(new Vector2(0, 1) );
				    bombPattern.offsets.Add(new Vector2(1, 1) );
				    bombPattern.offsets.Add(new Vector2(1, 0) );
				    _patterns.Add(bombPattern);
                }

                return _patterns;
            }
        }
		
		public override SpecialTileType Type {
			get {return _Type;}
		}
		
		/// <summary>
		/// A bomb reacts to every kind of special tile.
		/// </summary>
		public override bool AffectedBySpecialTile(SpecialTileType otherSpecialTileType) {
			return true;
		}
		
		public override bool AutoActivate() {
			return false;
		}

		/// <summary>
		/// Builds its own MatchedTiles and appends it to levelState.matchedTiles instead of
		/// returning it. The incoming activatingSpecial only feeds the removal delay.
		/// </summary>
		public override void Apply (TileSlot slot, AppBoardController boardController, SpecialTileActivation activatingSpecial)
		{
			AppPuzzleBoard puzzleBoard = boardController.BoardAsType<AppPuzzleBoard>();

			MatchedTiles matchedTiles = MatchedTiles.Registry.Fetch();
			matchedTiles.activatingSpecial = new SpecialTileActivation();
			matchedTiles.activatingSpecial.specialTileType = SpecialTileType.Bomb;
			matchedTiles.activatingSpecial.tileColor = slot.TileObject.TileColor;

			matchedTiles.SetRemovalDelay(slot, activatingSpecial);
			// Columns X-1..X+1 are always recorded, but a row is recorded only if it is
			// interactable. A bomb next to a non-interactable row therefore lists three columns
			// but fewer rows.
			for(int x=-1;x<=1;x++){ 
				matchedTiles.activatingSpecial.affectedColumns.Add( slot.X + x);
				if( puzzleBoard.RowIsInteractable(slot.Y + x)) {
					matchedTiles.activatingSpecial.affectedRows.Add(slot.Y + x);
				}
				
				for(int y=-1;y<=1;y++){
					if(!puzzleBoard.RowIsInteractable(slot.Y + y)) {
						continue;
					}
					
					TileSlot surroundingSlot = boardController.Board.SlotAtPosition<TileSlot>(slot.X + x, slot.Y + y);
					
					// Null means the position is off the board.
					if(surroundingSlot != null){
						AffectedProperties affectedProperties = surroundingSlot.PropertiesAffectedBySpecialTileType(Type);
						
						if(affectedProperties.Empty()) {
							continue;
						}
						
						matchedTiles.TileSlots.Add(surroundingSlot);
						
						AppPuzzleBoard appPuzzleBoard = boardController.Board as AppPuzzleBoard;
						
						// Every slot the blast affects deforms the board around itself, using the
						// bomb radius and magnitude from AppConstants.
						appPuzzleBoard.DisplaceTiles( new Vector2(surroundingSlot.X, surroundingSlot.Y), Singleton<AppConstants>.Instance.BombDeformRadius, Singleton<AppConstants>.Instance.BombDeformMagnitude);
					}
				}
			}
			
			// The animation is queued with a delay of 0 and a last argument of 1.0, the same value
			// the smaller bomb gets in the two-bomb swap.
			boardController.AddBombAnimation(slot.X, slot.Y, true, 0.0f, slot.TileObject.TileColor, 1.0f);
			boardController.levelState.matchedTiles.Add(matchedTiles);
		}

		/// <summary>
		/// Appends a slot to the list stored under its priority, creating and registering that list
		/// the first time the priority is seen.
		/// </summary>
		void AddSlotWithPriority(int priority, TileSlot slot, Dictionary<int, List<TileSlot>> slots) {
			List<TileSlot> list = slots.GetValueOrDefault( priority);{
				if( list == null) {
					list = new List<TileSlot>();
					slots.Add( priority, list);
				}
			}
			list.Add( slot);
		}
	}
}
