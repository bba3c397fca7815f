/*
 * Lets callers tell a real flying-object target from the null placeholder.
 */
namespace Belsavel.Rewards.FlyingObject
{
    public static class IFlyingObjectTargetExtensions
    {
        public static bool IsValid(this IFlyingObjectTarget target)
        {
            // The type must match exactly, so a subclass of `NullFlyingObjectTarget` would count
            // as valid.
            return ( ! target.GetType().Equals(typeof(NullFlyingObjectTarget)));
        }
    }
}
