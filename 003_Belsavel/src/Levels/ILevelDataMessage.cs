/*
 * Exposes the LevelDataMessage that backs an implementing type.
 */
namespace Belsavel.Levels
{
	public interface ILevelDataMessage
	{
		LevelDataMessage LevelData { get; }
	}
}
