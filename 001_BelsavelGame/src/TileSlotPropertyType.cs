/*
 * Numbers the properties a tile slot can carry, explicitly from 0 to 9.
 */
namespace Belsavel.Game
{
	public enum TileSlotPropertyType
	{
		None = 0,
		DropTarget = 1,
		Glass = 2,
		Trapped = 3,
		WallRight = 4,
		WallTop = 5,
		Chain = 6,
		Honey = 7,
		Butterfly = 8,
		Plate = 9
	}
}
