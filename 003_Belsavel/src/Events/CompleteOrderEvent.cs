/*
 * Order-completion event identified as "CompleteOrder" and carrying a float count of completed
 * orders.
 */
namespace Belsavel.Events
{
    class CompleteOrderEvent : Belsavel.Events.IEvent
    {
		public CompleteOrderEvent() { }

		public CompleteOrderEvent (float delta) {
			OrdersComplete = delta;
		}

        public float OrdersComplete { get; set; }
	
		private static CompleteOrderEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// Unlike the other shared events, the lazily built instance starts with OrdersComplete set
		/// to 1, not 0.
		/// </summary>
		public static CompleteOrderEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new CompleteOrderEvent(1f);
                    }
                }
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier()
		{
			return "CompleteOrder";
		}
    }
}
