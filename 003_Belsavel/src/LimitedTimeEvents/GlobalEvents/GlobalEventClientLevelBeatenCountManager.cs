using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    // Manager for managing the client level beaten count event
    public class GlobalEventClientLevelBeatenCountManager : ManagedSingleton<GlobalEventClientLevelBeatenCountManager>
    {
        // Local cache of the messages - only load from the file cache if not defined in memory
        GlobalEventClientLevelBeatenCountMessage _message;

        // Cache file for the messages. Created when constructed.
        ProtobufCache<GlobalEventClientLevelBeatenCountMessage> _messageCache;

        public GlobalEventClientLevelBeatenCountManager()
        {
            _messageCache = new ProtobufCache<GlobalEventClientLevelBeatenCountMessage>(CachePath);
        }

        /// <summary>
        /// Returns the one message kept in memory for this event id and never returns null. A
        /// different id replaces it with an empty message, so counts from an earlier event are
        /// dropped.
        /// </summary>
        private GlobalEventClientLevelBeatenCountMessage LevelBeatenCountMessage(int promotionEventId)
        {
            // If we haven't loaded a message on startup, we need to check the cache for a local saved copy that is not out of date.
            if (_message != null)
            {
                // We have already loaded the message from cache, but the promotion events are different
                // so we need the updated one, once we send the event to the server this cache should be deleted.
                if (_message.promotionEventId == promotionEventId)
                {
                    return _message;
                }

                // Already have a message, so create a new one
                _message = new GlobalEventClientLevelBeatenCountMessage(promotionEventId);
                return _message;
            }

            // Haven't loaded a message stored in memory, so check if we have a cached event that is not out of date and load it.
            if (_messageCache.CacheExists())
            {
                // The file is read only when nothing is held in memory. After that, the in-memory
                // message is the only copy consulted.
                _message = _messageCache.ReadFromCache();
                // A cached message from another event is discarded, and execution falls through to
                // start an empty one.
                if (_message.promotionEventId == promotionEventId)
                {
                    return _message;
                }
            }

            // If we reach here then we have no action done by the user being tracked so create a new message
            _message = new GlobalEventClientLevelBeatenCountMessage(promotionEventId);
            return _message;
        }

        /// <summary>
        /// There is one fixed file per device, so only one event's counts are ever persisted at a
        /// time.
        /// </summary>
        private static string CachePath { get { return DeviceUtils.Instance.PersistentDataPath + "/globalEventClientLevelBeatenCount.pb"; } }

        // Get the count of levels beaten for a promotion event, do not log an error
        // if a count has never been incremented.
        public int LevelBeatenCount(int promotionEventId, int levelId)
        {
            return LevelBeatenCountMessage(promotionEventId)
                    .levelBeatenCountDictionary.data.GetValueOrDefault(levelId, 0);
        }

        // Increment the level beaten count. Do not need to check if the levels match up with the events
        // because we are tracking this locally.
        public void IncrementLevelBeatenCount(int promotionEventId, int levelId)
        {
            var message = LevelBeatenCountMessage(promotionEventId);

            // A level that has never been beaten reads as 0, so the first increment stores 1.
            var oldBeatenCount = message.levelBeatenCountDictionary.data.GetValueOrDefault(levelId, 0);
            // The whole message is rewritten to the file after every increment. This keeps the
            // file matching memory for the current event.
            message.levelBeatenCountDictionary.data.Update(levelId, oldBeatenCount + 1);

            // Save the message to cache
            _messageCache.WriteToCache(message);
        }
    }
}
