/*
 * Static locator for the craft queue change event factory used by global queues. The getter
 * returns the instance set through SetGlobalCraftQueueChangeEventFactory when one is present.
 * Otherwise it creates one DefaultGlobalCraftQueueChangeEventFactory on first use and keeps it.
 */
using UnityEngine;

using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
    public static class GlobalCraftQueueChangeEventFactory
    {
        private static ICraftQueueChangeEventFactory _globalCraftQueueChangeEventFactoryInstance;
        /// <summary>
        /// Kept apart from the active instance so the default is reused if a replacement is later
        /// set to null.
        /// </summary>
        private static ICraftQueueChangeEventFactory _defaultGlobalCraftQueueChangeEventFactoryInstance;

        public static ICraftQueueChangeEventFactory GetGlobalCraftQueueChangeEventFactory()
        {
            // Passing null to the setter makes the next get fall back to the cached default.
            if (_globalCraftQueueChangeEventFactoryInstance == null)
            {
                _globalCraftQueueChangeEventFactoryInstance = GetDefaultGlobalCraftQueueChangeEventFactory();
            }
            
            return _globalCraftQueueChangeEventFactoryInstance;
        }
        
        private static ICraftQueueChangeEventFactory GetDefaultGlobalCraftQueueChangeEventFactory()
        {
            if (_defaultGlobalCraftQueueChangeEventFactoryInstance == null)
            {
                _defaultGlobalCraftQueueChangeEventFactoryInstance = new DefaultGlobalCraftQueueChangeEventFactory();
            }
            
            return _defaultGlobalCraftQueueChangeEventFactoryInstance;
        }

        public static void SetGlobalCraftQueueChangeEventFactory(ICraftQueueChangeEventFactory globalCraftQueueChangeEventFactoryInstance)
        {
            _globalCraftQueueChangeEventFactoryInstance = globalCraftQueueChangeEventFactoryInstance;
        }
    }
}
