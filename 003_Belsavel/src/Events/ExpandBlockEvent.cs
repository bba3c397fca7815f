/*
 * Expansion event identified as "ExpandBlock" that is matched through IItemMatchable by ItemId,
 * which holds the expansion id.
 */
using Belsavel.Core;

namespace Belsavel.Events
{
    class ExpandBlockEvent : IItemMatchable, IEvent
    {
		public ExpandBlockEvent() { }

		public ExpandBlockEvent (int expansionId) {
			ItemId = expansionId;
		}

        public int ItemId { get; set; }
	
		private static ExpandBlockEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// Builds one shared instance with ItemId 0. The inner null check inside the lock stops a
		/// second instance when two threads race.
		/// </summary>
		public static ExpandBlockEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new ExpandBlockEvent();
                    }
                }
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier()
		{
			return "ExpandBlock";
		}
    }
}
