using Belsavel.Core;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    /// <summary>
    /// Global access point for the reward tables in use.
    /// </summary>
    public static class GlobalEventRewardsLocator
    {
        private static IGlobalEventRewards _globalEventRewards;

        public static IGlobalEventRewards GetGlobalEventRewards()
        {
            // Never returns null. When nothing is set, or null was set, it falls back to
            // NullGlobalEventRewards, whose members return null.
            return _globalEventRewards ?? NullGlobalEventRewards.Instance;
        }

        public static void SetGlobalEventRewards(IGlobalEventRewards globalEventRewards)
        {
            _globalEventRewards = globalEventRewards;
        }
    }
}
