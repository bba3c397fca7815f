/*
 * Describes a breakable mining tile that can fall and blocks scrolling. It supplies a material
 * name built from its count, a dirt break particle and sound, and the one tile type it counts as
 * for quests, and its recipe ingredient matches no recipe.
 */
using System.Collections.Generic;

namespace Belsavel.Game
{
	public class TilePrimaryPropertyBreakableMining : TilePrimaryPropertyBreakable
	{
		private IRecipeIngredient		_recipeIngredient;

		// Init
		public 			TilePrimaryPropertyBreakableMining			()
		{
		}

		// Properties
		public override	IRecipeIngredient	RecipeIngredient
		{
			get
			{
				// The ingredient is created on first access and then reused, so every caller gets
				// the same no-match instance.
				if (_recipeIngredient == null)
				{
					_recipeIngredient = new RecipeIngredientNoMatch ();
				}
				
				return _recipeIngredient;
			}
		}

		// Methods

		public override bool					CanFall										()
		{
			return true;
		}

		public override bool					PreventsScroll								()
		{
			return true;
		}
		
		public override TilePrimaryPropertyType	PropertyType								()
		{
			return TilePrimaryPropertyType.BreakableMining;
		}
		
		public override string					MaterialNameForCount						()
		{
			// Embeds message.count in the name, so a count of 3 gives breakable_mining3_material.
			return string.Format("breakable_mining{0}_material", message.count);
		}
		
		public override string					DamageParticleName							()
		{
			return "dirt_break";
		}
		
		public override string					BreakSFXName								()
		{
			return "sfx_board_obstacle_dirt.wav";
		}
		
		public override List<Tile.TileType>		TypesForQuestCounts							()
		{
			List<Tile.TileType> tiles = new List<Tile.TileType> ();
			tiles.Add(Tile.TileType.TileTypeBreakableMining);
			return tiles;
		}
	}
}
