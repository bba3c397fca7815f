/*
 * Represents an update to a held item as an event matched by the settable ItemId. A shared
 * instance is created once, on first request under a lock. Every later call returns that same
 * object, whose ItemId starts at zero.
 */
using Belsavel.Core;

namespace Belsavel.Events
{
	/**
	 * matching
	 * 
	 * itemId CraftableItem.id
	 */ 
    class UpdateHaveItemEvent : IItemMatchable, IMatchable, IEvent
    {
		public int ItemId { get; set; }

		public UpdateHaveItemEvent()
		{
		}
		
		public UpdateHaveItemEvent(int itemId)
		{
			ItemId = itemId;
		}

		private static UpdateHaveItemEvent _sharedEvent;
		private static object _lock = new object();
		public static UpdateHaveItemEvent GetSharedEvent()
		{
			if (_sharedEvent == null) {
				lock (_lock) {
					if (_sharedEvent == null) {
						_sharedEvent = new UpdateHaveItemEvent();
					}
				}
			}
			return _sharedEvent;
		}
		
		public string GetEventIdentifier()
		{
			return "UpdateHaveItem";
		}            
    }
}
