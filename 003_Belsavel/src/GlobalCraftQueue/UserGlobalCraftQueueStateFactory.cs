/*
 * Static locator for the state factory that global craft queues use to create entries. The getter
 * returns the instance set through SetUserGlobalCraftQueueStateFactory when one is present.
 * Otherwise it returns one DefaultUserGlobalCraftQueueStateFactory that is created lazily and
 * kept.
 */
using UnityEngine;

using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
    public static class UserGlobalCraftQueueStateFactory
    {
        private static IUserCraftQueueStateFactory _userGlobalCraftQueueStateFactoryInstance;
        /// <summary>
        /// Held apart from the active instance so the default is reused if the active one is later
        /// set to null.
        /// </summary>
        private static IUserCraftQueueStateFactory _defaultUserGlobalCraftQueueStateFactoryInstance;

        public static IUserCraftQueueStateFactory GetUserGlobalCraftQueueStateFactory()
        {
            // Passing null to the setter makes the next get fall back to the cached default.
            if (_userGlobalCraftQueueStateFactoryInstance == null)
            {
                _userGlobalCraftQueueStateFactoryInstance = GetDefaultUserGlobalCraftQueueStateFactory();
            }
            
            return _userGlobalCraftQueueStateFactoryInstance;
        }
        
        private static IUserCraftQueueStateFactory GetDefaultUserGlobalCraftQueueStateFactory()
        {
            if (_defaultUserGlobalCraftQueueStateFactoryInstance == null)
            {
                _defaultUserGlobalCraftQueueStateFactoryInstance = new DefaultUserGlobalCraftQueueStateFactory();
            }
            
            return _defaultUserGlobalCraftQueueStateFactoryInstance;
        }

        public static void SetUserGlobalCraftQueueStateFactory(IUserCraftQueueStateFactory userGlobalCraftQueueStateFactoryInstance)
        {
            _userGlobalCraftQueueStateFactoryInstance = userGlobalCraftQueueStateFactoryInstance;
        }
    }
}
