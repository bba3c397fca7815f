/*
 * Gives each primary property kind of a tile a fixed number; each value from 0 to 19 is used
 * exactly once.
 */
namespace Belsavel.Game
{
	public enum TilePrimaryPropertyType
	{
		None = 0,
		Colored = 1,
		Special = 2,
		DropIngredient = 3,
		Deadweight = 4,
		Breakable = 5,
		BreakableSpillable = 6,
		Alarm = 7,
		BreakableMining = 8,
		BreakableMiningRecipe = 9,
		Gopher = 10,
		FallingObstacle = 11,
		Vortex = 12,
		Spreadable = 13,
		Morph = 14,

        SuperBreakableMining = 15,
        SuperBreakableMiningRecipe = 16,
		SuperBreakable = 17,
		BreakableOrangutan = 18,
		Butterfly = 19
	}
}
