/*
 * Public event identified as "ItemAddedOrRemovedFromBoard" that carries the affected item's id and
 * is matched by ItemId through IItemMatchable.
 */
using Belsavel.Core;

namespace Belsavel.Events
{
    public class ItemAddedOrRemovedFromBoardEvent : IItemMatchable, IEvent
    {
		public ItemAddedOrRemovedFromBoardEvent() { }

		public ItemAddedOrRemovedFromBoardEvent (int itemId) {
			ItemId = itemId;
		}

        public int ItemId { get; set; }
	
		private static ItemAddedOrRemovedFromBoardEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// Lazily creates one shared instance with ItemId 0. The outer check avoids locking once it
		/// exists, and the inner check prevents two threads both creating one.
		/// </summary>
		public static ItemAddedOrRemovedFromBoardEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new ItemAddedOrRemovedFromBoardEvent();
                    }
                }
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier()
		{
			return "ItemAddedOrRemovedFromBoard";
		}
    }
}
