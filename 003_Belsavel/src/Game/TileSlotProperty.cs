/*
 * Abstract MonoBehaviour base for tile slot properties: each subclass supplies its protobuf setup
 * and copy, its response to matches, and a set of yes-or-no rules telling matching, falling,
 * swapping, reshuffling, targeting and special effects whether a slot with this property may be
 * touched.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public abstract class TileSlotProperty : MonoBehaviour
	{
		/// <summary>
		/// Set by subclasses; if left null, the getter below fills it.
		/// </summary>
		protected IRecipeIngredient _recipeIngredient;
		
		/// <summary>
		/// Lazily falls back to a RecipeIngredientNoMatch and caches it, so later reads return the
		/// same instance; subclasses may override the property outright.
		/// </summary>
		public virtual IRecipeIngredient RecipeIngredient { get {
				if (_recipeIngredient == null)
					_recipeIngredient = new RecipeIngredientNoMatch();
				return _recipeIngredient;
			}
		}
		
		public abstract RecipeAmountMessage RecipeAmountMessage{ get; }
		public abstract List<TileSlotPropertyType> BlockedTileSlotPropertyTypes{ get; }
		public abstract TileSlotPropertyType PropertyType{ get; }
		
		public abstract void SetupWithMessage(ProtobufMessage msg);
		
		public abstract ProtobufMessage MessageCopy();
		
		public abstract bool UpdateWithMatch(TileSlot slot, MatchedTiles match);
		
		public abstract bool ShouldBeRemoved();
		
		public abstract void DestroyGameObject(bool isRecipe);
		
		public abstract bool TileAffectsAdjacentMatch(TileSlot adjacentMatchSlot);
		public abstract bool TileAffectedByAdjacentMatch();
		
		public abstract bool TileAffectedBySpecialSwapType(SpecialSwapType swapType);
		
		public abstract bool TileAffectedBySpecialTileType(SpecialTileType specialTileType);
		
		public abstract bool TileCanBeUpdatedWithMatch(TileSlot slot, MatchedTiles match);
		
		public abstract bool TileCanFall(Tile tile);
		
		public abstract bool TilesCanBeSwapped(Tile tile, Tile otherTile);
		
		public abstract bool CanMatch();
		public abstract bool TileReshufflable();

		//tile removal particles
		public abstract void PlayRemovalParticles(GameObject parent);
		public abstract bool CanBeTargetedByBoss();

        public abstract bool TileTriggeredByEndGameBonus();
		public abstract bool CanBeTargetedByPinata();
		public abstract bool CanBeTargetedBySplitter();
		public abstract bool CanBeTargetedBySpreadable();

		public abstract bool PrioritizedForFirework();

		public abstract Tile.TileType TypeForQuestCounts();
	}
}
