/*
 * Keeps one shared craft queue manager that callers can replace. GetGlobalCraftQueueManager falls
 * back to a cached default GlobalCraftQueueManager, which is initialized once when first created.
 * SetGlobalCraftQueueManager disposes the current instance, then initializes the one passed in.
 */
namespace Belsavel.GlobalCraftQueue {
	public static class GlobalCraftQueueManagerFactory {
		
		/// <summary>
		/// Stays null until the first Get or Set call.
		/// </summary>
		private static IGlobalCraftQueueManager _globalCraftQueueManagerInstance = null;
		private static IGlobalCraftQueueManager _defaultGlobalCraftQueueManager = null;
		
		public static IGlobalCraftQueueManager GetGlobalCraftQueueManager() {
			if(_globalCraftQueueManagerInstance == null) {
				_globalCraftQueueManagerInstance = GetDefaultGlobalCraftQueueManager();
			}
			return _globalCraftQueueManagerInstance;
		}
			
		public static IGlobalCraftQueueManager GetDefaultGlobalCraftQueueManager() {
			if(_defaultGlobalCraftQueueManager == null) {
				_defaultGlobalCraftQueueManager = new GlobalCraftQueueManager();
				_defaultGlobalCraftQueueManager.Initialize();
			}
			return _defaultGlobalCraftQueueManager;
		}
		
		/// <summary>
		/// Disposes whatever is current, including the cached default if it was in use.
		/// </summary>
		public static void SetGlobalCraftQueueManager(IGlobalCraftQueueManager globalCraftQueueManager) {
			if(_globalCraftQueueManagerInstance != null) {
				_globalCraftQueueManagerInstance.Dispose();
			}
			_globalCraftQueueManagerInstance = globalCraftQueueManager;
			_globalCraftQueueManagerInstance.Initialize();
		}
	}
}
