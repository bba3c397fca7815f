/*
 * Turns the mining tile into a recipe ingredient: the ingredient it creates lazily fulfills only
 * the mining-recipe type, and only while message.count is 0. Below a count of 2 it uses
 * recipe-specific material names, and it counts toward both the plain and the with-recipe mining
 * quest types.
 */
using System.Collections.Generic;

namespace Belsavel.Game
{
	public class TilePrimaryPropertyBreakableMiningRecipe : TilePrimaryPropertyBreakableMining
	{
		private RecipeIngredientBreakableMiningRecipe _recipeIngredient;

		// Init
		public 			TilePrimaryPropertyBreakableMiningRecipe			()
		{
		}

		// Properties
		public override	IRecipeIngredient	RecipeIngredient
		{
			get
			{
				if (_recipeIngredient == null)
				{
					_recipeIngredient = new RecipeIngredientBreakableMiningRecipe ();
					// The ingredient keeps the message it is handed here on first access, so a
					// later reassignment of message on this tile does not reach it.
					_recipeIngredient.message = message;
				}
				
				return _recipeIngredient;
			}
		}
		// Methods

		public override TilePrimaryPropertyType	PropertyType								()
		{
			return TilePrimaryPropertyType.BreakableMiningRecipe;
		}
		
		public override string					MaterialNameForCount						()
		{
			// Counts of 2 and above reuse the base name, so 2 gives breakable_mining2_material,
			// while 1 gives breakable_mining_recipe1_material.
			if(message.count >= 2)
			{
				return base.MaterialNameForCount();
			}
			
			return string.Format("breakable_mining_recipe{0}_material", message.count);
		}
		
		public override List<Tile.TileType>		TypesForQuestCounts							()
		{
			List<Tile.TileType> tiles = new List<Tile.TileType> ();
			tiles.Add(Tile.TileType.TileTypeBreakableMining);
			tiles.Add(Tile.TileType.TileTypeBreakableMiningWithRecipe);
			return tiles;
		}

		// Nested Classes
		private class RecipeIngredientBreakableMiningRecipe : IRecipeIngredient
		{
			public TilePrimaryPropertyBreakableMessage message;
			
			// Properties
			public Recipe.RecipeType VortexRecipeType
			{
				get
				{
					return Recipe.RecipeType.RecipeTypeMiningRecipe;
				}
			}
			
			// Methods
			public bool			FulfillsRecipe						(Recipe.RecipeType recipeType)
			{
				if(recipeType == Recipe.RecipeType.RecipeTypeMiningRecipe && message.count == 0)
				{
					return true;
				}

				return false;
			}
		}
	}
}
