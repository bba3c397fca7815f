/*
 * A static registry for the active replay event dictionary. If a dictionary has been set, it is
 * returned as is. Otherwise every caller gets one shared NullReplayEventDictionary, created on
 * first use.
 */
namespace Belsavel.ReplayEvent
{
    public class ReplayEventDictionaryFactory
    {
        private static IReplayEventDictionary _replayEventList;
        private static IReplayEventDictionary _defaultReplayEventList;

        public static IReplayEventDictionary GetReplayEventDictionary()
        {
            if(_replayEventList == null)
            {
                return GetDefaultReplayEventDictionary();
            }
            return _replayEventList;
        }

        private static IReplayEventDictionary GetDefaultReplayEventDictionary()
        {
            if(_defaultReplayEventList == null)
            {
                _defaultReplayEventList = new NullReplayEventDictionary();
            }
            return _defaultReplayEventList;
        }

        /// <summary>
        /// Setting null brings back the fallback on the next call to GetReplayEventDictionary.
        /// </summary>
        public static void SetReplayEventDictionary(IReplayEventDictionary replayEventList)
        {
            _replayEventList = replayEventList;
        }
    }
}
