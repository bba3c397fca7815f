/*
 * Public item-gain event identified as "GainItem" that is matched by ItemId and carries a
 * quantity.
 */
using Belsavel.Core;

namespace Belsavel.Events
{
    public class GainItemEvent : IItemMatchable, IEvent
    {
		public GainItemEvent() { }

		/// <summary>
		/// Quantity defaults to 1, so new GainItemEvent(42) means one of item 42.
		/// </summary>
		public GainItemEvent(int itemId, int quantity = 1) {
			ItemId = itemId;
            Quantity = quantity;
		}

        public int ItemId { get; set; }
		public int Quantity { get; set; }
	
		private static GainItemEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// The shared instance comes from the parameterless constructor, so both ItemId and
		/// Quantity start at 0.
		/// </summary>
		public static GainItemEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new GainItemEvent();
                    }
                }
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier()
		{
			return "GainItem";
		}
    }
}
