/*
 * A target factory that returns the shared `NullFlyingObjectTarget` for any reward, so its targets
 * never pass `IsValid`.
 */
using Belsavel.Core;

namespace Belsavel.Rewards.FlyingObject
{
    public class NullFlyingObjectTargetFactory : IFlyingObjectTargetFactory
    {
        #region IFlyingObjectTargetFactory implementation
        public IFlyingObjectTarget MakeTarget(IReward reward)
        {
            return NullFlyingObjectTarget.Instance;
        }
        #endregion
    }
}
