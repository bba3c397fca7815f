/*
 * Holds the process-wide IUserCellCraftQueueManager. It returns a set override, or else a lazily
 * created UserCellCraftQueueManager cached in its own field.
 */
using Belsavel.Currency;
using Belsavel.Core;

namespace Belsavel.CellBoard
{
	public static class UserCellCraftQueueManagerFactory {
        static IUserCellCraftQueueManager _userCellCraftQueueManagerInstance;
        static IUserCellCraftQueueManager _defaultUserCellCraftQueueManager;
        
        public static IUserCellCraftQueueManager GetUserCellCraftQueueManager()
        {
            if (_userCellCraftQueueManagerInstance == null)
            {
                // The default is copied into the override field, so later gets return it directly.
                _userCellCraftQueueManagerInstance = GetDefaultUserCellCraftQueueManager();
            }
            return _userCellCraftQueueManagerInstance;
        }

        static IUserCellCraftQueueManager GetDefaultUserCellCraftQueueManager()
        {
            if (_defaultUserCellCraftQueueManager == null)
            {
                _defaultUserCellCraftQueueManager = new UserCellCraftQueueManager();
            }
            return _defaultUserCellCraftQueueManager;
        }
        
        public static void SetUserCellCraftQueueManager(IUserCellCraftQueueManager userCellCraftQueueManager)
        {
            // Setting null clears the override, so the next get returns that cached default again.
            _userCellCraftQueueManagerInstance = userCellCraftQueueManager;
        }
	}	
}
