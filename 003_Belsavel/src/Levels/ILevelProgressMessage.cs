/*
 * Exposes the LevelProgressMessage that backs an implementing type.
 */
namespace Belsavel.Levels
{
	public interface ILevelProgressMessage
	{
		LevelProgressMessage LevelProgress { get; }
	}
}
