/*
 * Exposes the leaderboard message that backs an implementing type.
 */
namespace Belsavel.Levels
{
	public interface ILevelsLeaderboardMessage
	{
		LevelsLeaderboardMessage LeaderboardMessage { get; }
	}
}
