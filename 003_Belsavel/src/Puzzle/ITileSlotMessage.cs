/*
 * Exposes the TileSlotMessage that backs an implementing type.
 */
namespace Belsavel.Puzzle
{
	public interface ITileSlotMessage
	{
		TileSlotMessage TileSlot { get; }
	}
}
