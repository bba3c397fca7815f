/*
 * Exposes the leaderboard level message that backs an implementing type.
 */
namespace Belsavel.Levels
{
	public interface ILevelsLeaderboardLevelMessage
	{
		LevelsLeaderboardLevelMessage LevelMessage { get; }
	}
}
