/*
 * Craft-harvest event identified as "HarvestCraft". Its IItemMatchable ItemId is read-only and
 * returns CraftId, so item matching compares the craft id.
 */
using Belsavel.Core;

namespace Belsavel.Events
{
    class HarvestCraftEvent : IItemMatchable, IEvent
    {
		public HarvestCraftEvent() { }

		public HarvestCraftEvent (int craftId) {
			CraftId = craftId;
		}

        public int CraftId { get; set; }
        public int ItemId { get { return CraftId; } }
	
		private static HarvestCraftEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// Lazily builds a single shared instance with CraftId 0, with a second null check inside
		/// the lock.
		/// </summary>
		public static HarvestCraftEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new HarvestCraftEvent();
                    }
                }
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier()
		{
			return "HarvestCraft";
		}
    }
}
