/*
 * Tile property for the chocolate-bar breakable on orangutan levels, with message.count as its
 * remaining layers. Each match decrements the count, but a hit from an orangutan blast or from a
 * special removed by the orangutan first collapses the count to 1. The tile counts toward the
 * orangutan breakable recipe only when its count reaches 0. Creating and destroying the tile's
 * game object both raise the candy bar count event and subscribe or unsubscribe the glow warning
 * handlers.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Puzzle;
using UnityEngine;

namespace Belsavel.Game
{
	public class TilePrimaryPropertyBreakableOrangutan : TilePrimaryPropertyBreakable
	{
		/// <summary>
		/// Set in the prefab-load callback; null means no glow is showing.
		/// </summary>
		private GameObject _warningParticle;

		/// <summary>
		/// Once set, switches the damage particle from the landing one to the cleared one.
		/// </summary>
		private bool _removedByOrangutan;

		private List<string> _meshNames;

		private RecipeIngredientBreakableOrangutanRecipe _recipeIngredient;

		public override List<string> MeshNames
		{
			get
			{
				if (_meshNames == null)
				{
					// Ordered by number of remaining layers
					_meshNames = new List<string>()
					{
						"chocolate_quad_geo1",
						"chocolate_quad_geo2",
						"chocolate_quad_geo3",
						"chocolate_quad_geo4",
						"chocolate_quad_geo5",
						"chocolate_quad_geo6"
					};
				}

				return _meshNames;
			}
		}

		/// <summary>
		/// Built once per property and handed this property's message at creation.
		/// </summary>
		public override IRecipeIngredient RecipeIngredient
		{
			get
			{
				if (_recipeIngredient == null)
				{
					_recipeIngredient = new RecipeIngredientBreakableOrangutanRecipe();
					_recipeIngredient.message = this.message;
				}

				return _recipeIngredient;
			}
		}

		private class RecipeIngredientBreakableOrangutanRecipe : IRecipeIngredient
		{
			public TilePrimaryPropertyBreakableMessage message;

			public Recipe.RecipeType VortexRecipeType
			{
				get { return Recipe.RecipeType.RecipeTypeOrangutanBreakable; }
			}

			public bool FulfillsRecipe(Recipe.RecipeType recipeType, bool forGlobalEvent = false)
			{
				if (recipeType == VortexRecipeType &&
						message.count == 0)
				{
					return true;
				}
				return false;
			}

			public string FlyingIngredientImage
			{
				get { return "chocolate_recipe_texture.png"; }
			}
		}

		public override void SetupGameObject(Tile parent, ITileProperty previousPrimaryProperty)
		{
			base.SetupGameObject(parent, previousPrimaryProperty);
			AppGameController.TriggerOnCandyBarCountUpdated();

			RecipeManager.OnOrangutanCandyBarWarningShouldStart += StartWarningParticle;
			RecipeManager.OnOrangutanCandyBarWarningShouldEnd += EndWarningParticle;
		}

		public override void DestroyGameObject(bool shouldScore = false, bool isRecipe = false, bool isBlastRemoval = false)
		{
			base.DestroyGameObject(shouldScore, isRecipe, isBlastRemoval);
			AppGameController.TriggerOnCandyBarCountUpdated();

			RecipeManager.OnOrangutanCandyBarWarningShouldStart -= StartWarningParticle;
			RecipeManager.OnOrangutanCandyBarWarningShouldEnd -= EndWarningParticle;
		}

		public override bool CanFall()
		{
			return true;
		}

		/// <summary>
		/// Reports at most one layer: count 4 gives 1, count 0 gives 0.
		/// </summary>
		public override int NumberOfLayers()
		{
			return Mathf.Min(message.count, 1);
		}

		public override bool CanBeSwapped()
		{
			return true;
		}

		public override bool UpdateWithMatch(Tile t, MatchedTiles match, float delay)
		{
			// A tile already at zero ignores further matches and reports no update.
			if (message.count == 0)
			{
				return false;
			}

			if (match != null && match.activatingSpecial != null)
			{
				if (match.activatingSpecial.bonusType == BonusType.OrangutanBlast ||
					match.activatingSpecial.removedByOrangutan)
					{	
						// Collapsing to 1 makes the decrement below act on the last layer however
						// many remain; a bar at 4 hit by an orangutan blast is decremented from 1.
						message.count = 1;
						if (match.activatingSpecial.removedByOrangutan)
						{
							_removedByOrangutan = true;
						}
					}
			}
			
			DecrementCount(delay);
			return true;
		}

		public override TilePrimaryPropertyType PropertyType()
		{
			return TilePrimaryPropertyType.orangutanBreakable;
		}

		/// <summary>
		/// The count indexes the six-entry list, so it must stay between 0 and 5.
		/// </summary>
		public override string MeshNameForCount()
		{
			return MeshNames[message.count];
		}

		public override string MaterialName()
		{
			return "chocolate_material";
		}

		public override string DamageParticleName()
		{
			if (_removedByOrangutan)
			{
				return AssetRegistry.Instance.GetAssetName("CHOCOLATE_CLEARED");
			}
			return AssetRegistry.Instance.GetAssetName("CHOCOLATE_LANDS");
		}

		public override string BreakSFXName()
		{
			return string.Empty;
		}

		public override List<Tile.TileType> TypesForQuestCounts()
		{
			return new List<Tile.TileType>() { Tile.TileType.TileTypeOrangutanBreakable };
		}

		public void StartWarningParticle()
		{
		    // Returns early while a glow is held, so repeated warnings after the load keep the
		    // existing particle.
		    if (_warningParticle != null)
			{
				return;
			}

			string materialPath = AssetRegistry.Instance.GetAssetName("CHOCOLATE_GLOW");
			AppPrefabLoader.InstantiateOnObject(gameObject, materialPath, (loadedObject) =>
			{
				_warningParticle = loadedObject;
				_warningParticle.SetSortingLayerInChildren("MatchParticle");
			});
		}

		public void EndWarningParticle()
		{
			if (_warningParticle == null)
			{
				return;
			}
			// Clearing the field lets a later warning create the glow again.
			UnityEngine.Object.Destroy(_warningParticle);
			_warningParticle = null;
		}
	}
}
