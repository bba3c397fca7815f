/*
 * Hands out one shared CraftQueueManager, created on the first call and returned again by every
 * later call.
 */
namespace Belsavel.CraftQueue
{
    public static class CraftQueueManagerFactory
    {
        private static CraftQueueManager _craftQueueManager;

        public static CraftQueueManager GetCraftQueueManager()
        {
            return _craftQueueManager ?? (_craftQueueManager = new CraftQueueManager());
        }
    }
}
