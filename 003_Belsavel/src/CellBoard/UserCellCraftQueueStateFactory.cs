/*
 * Holds the process-wide IUserCraftQueueStateFactory for cell craft queues. It returns an override
 * when one is set, and otherwise a single lazily created DefaultUserCellCraftQueueStateFactory.
 */
using Belsavel.CraftQueue;

namespace Belsavel.CellBoard
{
	public static class UserCellCraftQueueStateFactory {
        static IUserCraftQueueStateFactory _userCellCraftQueueStateFactoryInstance;
        static IUserCraftQueueStateFactory _defaultUserCellCraftQueueStateFactoryInstance;
        
        public static IUserCraftQueueStateFactory GetUserCellCraftQueueStateFactory()
        {
            if (_userCellCraftQueueStateFactoryInstance == null)
            {
                // The default is copied into the override field, so later gets skip the default
                // lookup until the setter replaces it.
                _userCellCraftQueueStateFactoryInstance = GetDefaultUserCellCraftQueueStateFactory();
            }
            return _userCellCraftQueueStateFactoryInstance;
        }

        static IUserCraftQueueStateFactory GetDefaultUserCellCraftQueueStateFactory()
        {
            if (_defaultUserCellCraftQueueStateFactoryInstance == null)
            {
                // The default lives in its own field, so it survives overrides and is reused, not
                // rebuilt.
                _defaultUserCellCraftQueueStateFactoryInstance = new DefaultUserCellCraftQueueStateFactory();
            }
            return _defaultUserCellCraftQueueStateFactoryInstance;
        }
        
        public static void SetUserCellCraftQueueStateFactory(IUserCraftQueueStateFactory userGlobalCraftQueueStateFactoryInstance)
        {
            // Null is accepted; it clears the override and restores the cached default on the next
            // get.
            _userCellCraftQueueStateFactoryInstance = userGlobalCraftQueueStateFactoryInstance;
        }
	}	
}
