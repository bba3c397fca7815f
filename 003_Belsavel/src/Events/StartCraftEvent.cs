/*
 * Represents starting a craft as an event matched by item id. ItemId simply returns CraftId, so
 * both names refer to the same value. A shared instance is created on first request under a lock
 * and starts with CraftId at zero.
 */
using Belsavel.Core;

namespace Belsavel.Events
{
	/**
	 * matching: CraftableItem.id in "CraftableItem.id"	
	 */ 
    class StartCraftEvent : IItemMatchable, IMatchable, IEvent
    {
		public int CraftId { get; set; }

		public StartCraftEvent()
		{
		}
		
		public StartCraftEvent(int craftId)
		{
			CraftId = craftId;
		}

		/// <summary>
		/// ItemId has no setter; change the value through CraftId.
		/// </summary>
		public int ItemId 
		{ 
			get 
			{ 
				return CraftId;
			} 
		}
		
		private static StartCraftEvent _sharedEvent;
		private static object _lock = new object();
		public static StartCraftEvent GetSharedEvent()
		{
			if (_sharedEvent == null) {
				lock (_lock) {
					if (_sharedEvent == null) {
						_sharedEvent = new StartCraftEvent();
					}
				}
			}
			return _sharedEvent;
		}
		
		public string GetEventIdentifier()
		{
			return "StartedCraft";
		}
    }
}
