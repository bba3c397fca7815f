/*
 * Keeps one static world event manager and creates a WorldEventManager on first request.
 * Installing a different instance disposes the previous one, while passing the same object again
 * leaves it undisposed.
 */
namespace Belsavel.WorldEvent {
	public static class WorldEventManagerFactory {
		private static IWorldEventManager _worldEventManagerInstance = null;
		
		public static IWorldEventManager GetWorldEventManager () {
			if (_worldEventManagerInstance == null) {
				SetWorldEventManager(new WorldEventManager());
			}
			
			return _worldEventManagerInstance;
		}
		
		public static void SetWorldEventManager (IWorldEventManager worldEventManager) {
			if (_worldEventManagerInstance != null && !object.ReferenceEquals(_worldEventManagerInstance, worldEventManager)) {
				_worldEventManagerInstance.Dispose();
			}
			
			_worldEventManagerInstance = worldEventManager;
		}
	}

}
