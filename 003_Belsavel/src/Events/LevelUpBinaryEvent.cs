/*
 * Event carrying a binary id and its level. Listeners must use the identifier "LeveUpBinary"
 * exactly as spelled.
 */
namespace Belsavel.Events
{
    class LevelUpBinaryEvent : Belsavel.Events.IEvent
    {
		public LevelUpBinaryEvent() { }

		public LevelUpBinaryEvent (int binaryId, int binaryLevel) {
			BinaryId = binaryId;
			BinaryLevel = binaryLevel;
		}

        public int BinaryId { get; set; }
        public int BinaryLevel { get; set; }
	
		private static LevelUpBinaryEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// Creates one shared instance with BinaryId and BinaryLevel both 0. The null check is
		/// repeated inside the lock, so racing callers get the same instance.
		/// </summary>
		public static LevelUpBinaryEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new LevelUpBinaryEvent();
                    }
                }
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier()
		{
			return "LeveUpBinary";
		}
    }
}
