/*
 * Represents tapping a loot customer's call to action as an event, matched on the id held in the
 * settable ItemId. A shared instance is created under a lock on first request and reused
 * afterward; it starts with ItemId at zero. The identifier is "TapLootCustomerCTATimes".
 */
using Belsavel.Core;

namespace Belsavel.Events
{
	/**
	 * matching:
	 * 
	 * itemId CharacterProfileModel.id
	 */ 
    class TapLootCustomerCTATimesEvent : IItemMatchable, IMatchable, IEvent
    {
		public int ItemId { get; set; }

		public TapLootCustomerCTATimesEvent()
		{
		}
		
		public TapLootCustomerCTATimesEvent(int itemId)
		{
			ItemId = itemId;
		}

		private static TapLootCustomerCTATimesEvent _sharedEvent;
		private static object _lock = new object();
		public static TapLootCustomerCTATimesEvent GetSharedEvent()
		{
			if (_sharedEvent == null) {
				lock (_lock) {
					if (_sharedEvent == null) {
						_sharedEvent = new TapLootCustomerCTATimesEvent();
					}
				}
			}
			return _sharedEvent;
		}
		
		public string GetEventIdentifier()
		{
			return "TapLootCustomerCTATimes";
		}
    }
}
