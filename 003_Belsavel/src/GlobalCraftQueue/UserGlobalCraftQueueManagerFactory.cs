/*
 * Static locator for the manager used by global craft queues. The getter returns the instance set
 * through SetUserGlobalCraftQueueManager when one is present. Otherwise it returns one
 * UserGlobalCraftQueueManager that is created lazily and kept.
 */
using UnityEngine;

using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
    public static class UserGlobalCraftQueueManagerFactory
    {
        private static IUserCraftQueueManager _userGlobalCraftQueueManagerInstance;
        private static IUserCraftQueueManager _defaultUserGlobalCraftQueueManager;

        public static IUserCraftQueueManager GetUserGlobalCraftQueueManager()
        {
            // Setting null through the setter makes the next get fall back to the cached default
            // manager.
            if (_userGlobalCraftQueueManagerInstance == null)
            {
                _userGlobalCraftQueueManagerInstance = GetDefaultUserGlobalCraftQueueManager();
            }
            
            return _userGlobalCraftQueueManagerInstance;
        }
        
        private static IUserCraftQueueManager GetDefaultUserGlobalCraftQueueManager()
        {
            if (_defaultUserGlobalCraftQueueManager == null)
            {
                _defaultUserGlobalCraftQueueManager = new UserGlobalCraftQueueManager();
            }
            
            return _defaultUserGlobalCraftQueueManager;
        }

        public static void SetUserGlobalCraftQueueManager(IUserCraftQueueManager userGlobalCraftQueueManager)
        {
            _userGlobalCraftQueueManagerInstance = userGlobalCraftQueueManager;
        }
    }
}
