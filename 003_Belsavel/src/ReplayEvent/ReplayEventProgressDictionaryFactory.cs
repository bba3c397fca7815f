/*
 * Keeps one process-wide progress dictionary in static state. Callers get the dictionary last
 * passed to SetReplayEventProgressDictionary. While none is set, or after null is set, they get a
 * shared NullReplayEventProgressDictionary instead.
 */
namespace Belsavel.ReplayEvent
{
    public class ReplayEventProgressDictionaryFactory
    {
        private static IReplayEventProgressDictionary _replayEventProgressList;
        private static IReplayEventProgressDictionary _defaultReplayEventProgressList;
        
        // The Manager will call SetReplayEventProgressDictionary to set the list to the current progress list
        public static IReplayEventProgressDictionary GetReplayEventProgressDictionary()
        {
            if (_replayEventProgressList == null)
            {
                return GetDefaultReplayEventProgessDictionary();
            }
            return _replayEventProgressList;
        }

        private static IReplayEventProgressDictionary GetDefaultReplayEventProgessDictionary()
        {
            if (_defaultReplayEventProgressList == null)
            {
                // The fallback is created on the first request that needs it and reused for every
                // later fallback.
                _defaultReplayEventProgressList = new NullReplayEventProgressDictionary();
            }
            return _defaultReplayEventProgressList;
        }

        public static void SetReplayEventProgressDictionary (IReplayEventProgressDictionary replayEventProgessList)
        {
            _replayEventProgressList = replayEventProgessList;
        }
    }
}
