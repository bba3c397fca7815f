/*
 * Produces an ILevelProgressMessage, so callers are not tied to a concrete type.
 */
namespace Belsavel.Levels
{
	public interface ILevelProgressFactory
	{
		ILevelProgressMessage MakeLevelProgress();
	}
}
