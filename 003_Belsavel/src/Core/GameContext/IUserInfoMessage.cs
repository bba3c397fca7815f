/*
 * Gives implementing messages read-only access to their UserInfoMessage.
 */
namespace Belsavel.Core.GameContext
{
    public interface IUserInfoMessage
    {
        UserInfoMessage UserInfo { get; }
    }
}
