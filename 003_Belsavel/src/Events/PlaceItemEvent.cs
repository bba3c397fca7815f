/*
 * Item-placement event identified as "PlaceItem" and matched by ItemId through IItemMatchable.
 */
using Belsavel.Core;

namespace Belsavel.Events
{
    class PlaceItemEvent : IItemMatchable, IEvent
    {
		public PlaceItemEvent() { }

		public PlaceItemEvent (int itemId) {
			ItemId = itemId;
		}

        public int ItemId { get; set; }
	
		private static PlaceItemEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// Lazily builds one shared instance with ItemId 0. The lock and the second null check stop
		/// duplicate creation.
		/// </summary>
		public static PlaceItemEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new PlaceItemEvent();
                    }
                }
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier()
		{
			return "PlaceItem";
		}
    }
}
