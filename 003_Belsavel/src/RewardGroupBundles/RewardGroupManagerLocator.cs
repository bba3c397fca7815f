/*
 * Holds one static IRewardGroupBundleManager. SetManager must be called before GetManager, which
 * throws while no manager is set; setting null brings that state back.
 */
using System;

namespace Belsavel.RewardGroupBundles
{
    public class RewardGroupManagerLocator
    {
        private static IRewardGroupBundleManager _manager = null;
        public static void SetManager(IRewardGroupBundleManager manager) 
        {
            _manager = manager;
        }
    
        public static IRewardGroupBundleManager GetManager()
        {
            if (_manager == null)
            {
                throw new Exception("manager not set for RewardGroupManagerLocator. Please make sure to call SetManager on initialization.");
            }
            return _manager;
        }
    }
}
