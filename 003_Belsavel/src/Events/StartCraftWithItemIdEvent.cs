/*
 * Represents starting a craft as an event identified directly by a settable ItemId. It reports the
 * identifier "StartedCraftWithItemId", which differs from the plain start-craft event's. A shared
 * instance is created on first request under a lock and starts with ItemId at zero.
 */
using Belsavel.Core;

namespace Belsavel.Events
{
	/*
	 * matching: CraftableItem.id in "CraftableItem.id"	
	 */ 
    class StartCraftWithItemIdEvent : IItemMatchable, IMatchable, IEvent
    {
		public int ItemId { get; set; }

		public StartCraftWithItemIdEvent()
		{
		}
		
		public StartCraftWithItemIdEvent(int itemId)
		{
			ItemId = itemId;
		}

		private static StartCraftWithItemIdEvent _sharedEvent;
		private static object _lock = new object();
		public static StartCraftWithItemIdEvent GetSharedEvent()
		{
			if (_sharedEvent == null) {
				lock (_lock) {
					if (_sharedEvent == null) {
						_sharedEvent = new StartCraftWithItemIdEvent();
					}
				}
			}
			return _sharedEvent;
		}
		
		public string GetEventIdentifier()
		{
			return "StartedCraftWithItemId";
		}                
    }
}
