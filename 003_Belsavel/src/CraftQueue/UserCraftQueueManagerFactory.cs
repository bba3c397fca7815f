/*
 * Hands out one shared user craft queue manager, created as a UserCraftQueueManager on the first
 * request and kept in a static field.
 */
namespace Belsavel.CraftQueue
{
    public static class UserCraftQueueManagerFactory
    {
        private static IUserCraftQueueManager _userCraftQueueManager;

        public static IUserCraftQueueManager GetUserCraftQueueManager()
        {
            return _userCraftQueueManager ?? (_userCraftQueueManager = new UserCraftQueueManager());
        }
    }
}
