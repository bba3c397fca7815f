/*
 * Event identified as "HarvestGlobalCraftProduct" whose ItemId holds the product item id, used by
 * IItemMatchable matching.
 */
using Belsavel.Core;

namespace Belsavel.Events
{
    class HarvestGlobalCraftProductEvent : IItemMatchable, IEvent
    {
		public HarvestGlobalCraftProductEvent() { }

		public HarvestGlobalCraftProductEvent (int productItemId) {
			ItemId = productItemId;
		}

        public int ItemId { get; set; }
	
		private static HarvestGlobalCraftProductEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// Lazily builds one shared instance with ItemId 0. The null check is repeated under the
		/// lock, so threads that raced past the first check create only one.
		/// </summary>
		public static HarvestGlobalCraftProductEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new HarvestGlobalCraftProductEvent();
                    }
                }
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier()
		{
			return "HarvestGlobalCraftProduct";
		}
    }
}
