/*
 * Harvest event identified as "HarvestedCraftWithItemId" whose ItemId holds the harvested item's
 * id rather than a craft id.
 */
using Belsavel.Core;

namespace Belsavel.Events
{
    class HarvestCraftWithItemIdEvent : IItemMatchable, IEvent
    {
		public HarvestCraftWithItemIdEvent() { }

		public HarvestCraftWithItemIdEvent (int itemId) {
			ItemId = itemId;
		}

        public int ItemId { get; set; }
	
		private static HarvestCraftWithItemIdEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// Creates one shared instance with ItemId 0. The outer check avoids the lock once it
		/// exists, and the inner check prevents a duplicate.
		/// </summary>
		public static HarvestCraftWithItemIdEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new HarvestCraftWithItemIdEvent();
                    }
                }
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier()
		{
			return "HarvestedCraftWithItemId";
		}
    }
}
