/*
 * Gives implementing messages read-only access to their PuzzleUserInfoMessage.
 */
namespace Belsavel.Core.GameContext
{
    public interface IPuzzleUserInfoMessage
    {
        PuzzleUserInfoMessage PuzzleUserInfo { get; }
    }
}
