/*
 * Describes a spillable breakable tile that can fall and be swapped but, unlike the mining tile,
 * does not block scrolling. Its material name stays the same whatever its count, it has its own
 * break and landing sounds, it counts only as the spillable type for quests, and its recipe
 * ingredient matches nothing.
 */
using System.Collections.Generic;

namespace Belsavel.Game
{
	public class TilePrimaryPropertyBreakableSpillable : TilePrimaryPropertyBreakable
	{
		private IRecipeIngredient		_recipeIngredient;
		
		// Init
		public 			TilePrimaryPropertyBreakableSpillable		()
		{
		}

		// Properties
		public override	IRecipeIngredient	RecipeIngredient
		{
			get
			{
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
			return false;
		}

		public override bool					CanBeSwapped								()
		{
			return true;
		}
		
		public override TilePrimaryPropertyType	PropertyType								()
		{
			return TilePrimaryPropertyType.BreakableSpillable;
		}
		
		public override string					MaterialNameForCount						()
		{
			// Ignores message.count, so the material is the same for any count.
			return "honey_pot_mat";
		}
		
		public override string					DamageParticleName							()
		{
			return "HoneyBurst";
		}
		
		public override string					BreakSFXName								()
		{
			return "sfx_board_obstacle_honey_hit.wav";
		}

		public override string					LandingSFXName								{ get{ return "sfx_board_obstacle_honey_fall.wav"; } }
		
		public override List<Tile.TileType>		TypesForQuestCounts							()
		{
			// A new list is built on each call, so callers may change the returned list without
			// affecting later calls.
			List<Tile.TileType> tiles = new List<Tile.TileType> ();
			tiles.Add(Tile.TileType.TileTypeBreakableSpillable);
			return tiles;
		}
	}
}
