/*
 * A user's membership: id plus long start, end and last-collected times.
 */
namespace Belsavel.Membership {
    public interface IUserMembership {
        int MembershipId { get; }
        long StartTime { get; }
        long EndTime { get; }
        long LastCollectedTime { get; }
    }
}
