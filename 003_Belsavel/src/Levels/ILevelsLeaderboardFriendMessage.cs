/*
 * Exposes the leaderboard friend message that backs an implementing type.
 */
namespace Belsavel.Levels
{
	public interface ILevelsLeaderboardFriendMessage
	{
		LevelsLeaderboardFriendMessage FriendMessage { get; }
	}
}
