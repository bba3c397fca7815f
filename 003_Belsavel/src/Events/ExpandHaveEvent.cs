/*
 * Expansion event identified as "ExpandHave" that is matched by item id. The constructor stores
 * the expansion id as ItemId.
 */
using Belsavel.Core;

namespace Belsavel.Events
{
    class ExpandHaveEvent : IItemMatchable, IEvent
    {
		public ExpandHaveEvent() { }

		public ExpandHaveEvent (int expansionId) {
			ItemId = expansionId;
		}

        public int ItemId { get; set; }
	
		private static ExpandHaveEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// Lazily creates a single shared instance with ItemId 0. The double null check around the
		/// lock keeps it to one.
		/// </summary>
		public static ExpandHaveEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new ExpandHaveEvent();
                    }
                }
			}
			return _sharedEvent;
		}
		public string GetEventIdentifier()
        {
            return "ExpandHave";
        }
    }
}
