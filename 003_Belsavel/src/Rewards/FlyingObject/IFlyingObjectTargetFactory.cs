/*
 * Produces a flying-object target, a position and an optional size, for a given reward.
 */
namespace Belsavel.Rewards.FlyingObject
{
    public interface IFlyingObjectTargetFactory
    {
        IFlyingObjectTarget MakeTarget(IReward reward);
    }
}
