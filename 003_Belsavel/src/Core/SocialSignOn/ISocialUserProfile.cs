/*
 * A social account profile: account id, network and its display name, seconds since last login,
 * and whether it is the current profile.
 */
namespace Belsavel.Core.SocialSignOn
{
    public interface ISocialUserProfile
    {
        bool IsCurrentProfile { get; }

        string AccountId { get; }

        string Network { get; }

        string NetworkDisplayName { get; }

        int SecsSinceLastLogin { get; }
    }
}
