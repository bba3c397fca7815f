/*
 * Population-change event identified as "PopulationChanged" and carrying a settable Delta.
 */
namespace Belsavel.Events
{
    class ChangePopulationEvent : Belsavel.Events.IEvent
    {

        public int Delta { get; set; }

		public ChangePopulationEvent() { }

		public ChangePopulationEvent ( int delta_ ) {
			Delta = delta_;
		}
	
		private static ChangePopulationEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// Builds one reusable instance with Delta 0. The outer null check skips the lock once it
		/// exists, and the inner one keeps two threads that both saw null from each creating one.
		/// </summary>
		public static ChangePopulationEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new ChangePopulationEvent();
                    }
                }
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier()
		{
			return "PopulationChanged";
		}
    }
}
