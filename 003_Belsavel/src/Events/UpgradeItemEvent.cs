/*
 * Represents upgrading an item as an event matched by the settable ItemId and reported under the
 * identifier "UpgradeItem". Repeated calls to GetSharedEvent return one object, created lazily
 * under a lock with ItemId at zero.
 */
using Belsavel.Core;

namespace Belsavel.Events
{
	/**
	 * matching
	 * 
	 * itemId InventoryItemModel.iid
	 */ 
    class UpgradeItemEvent : IItemMatchable, IMatchable, IEvent
    {
		public int ItemId { get; set; }

		public UpgradeItemEvent()
		{
		}
		
		public UpgradeItemEvent(int itemId)
		{
			ItemId = itemId;
		}

		private static UpgradeItemEvent _sharedEvent;
		private static object _lock = new object();
		public static UpgradeItemEvent GetSharedEvent()
		{
			if (_sharedEvent == null) {
				lock (_lock) {
					if (_sharedEvent == null) {
						_sharedEvent = new UpgradeItemEvent();
					}
				}
			}
			return _sharedEvent;
		}
		
		public string GetEventIdentifier()
		{
			return "UpgradeItem";
		}          
    }
}
