/*
 * Read-only user info: id, MobId, level and whether the user is a payer.
 */
namespace Belsavel.Core
{
    public interface IUserInfoDataSource
    {
        int Id { get; }

        string MobId { get; }

        int Level { get; }

        bool IsPayer { get; }
    }
}
