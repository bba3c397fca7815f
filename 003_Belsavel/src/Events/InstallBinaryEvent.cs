/*
 * Event identified as "InstallBinary" that carries a settable BinaryId.
 */
namespace Belsavel.Events
{
    class InstallBinaryEvent : Belsavel.Events.IEvent
    {
		public InstallBinaryEvent() { }

		public InstallBinaryEvent ( int binaryId ) {
			BinaryId = binaryId;
		}

        public int BinaryId { get; set; }
	
		private static InstallBinaryEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// Builds at most one shared instance with BinaryId 0. The inner null check under the lock
		/// guards against concurrent first calls.
		/// </summary>
		public static InstallBinaryEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new InstallBinaryEvent();
                    }
                }
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier()
		{
			return "InstallBinary";
		}
    }
}
