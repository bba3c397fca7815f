/*
 * Writes to the offline cache asynchronously, from name-keyed deserialized properties, for the
 * user only, or for all data, and clears the cache, optionally user data only.
 */
using System.Collections.Generic;

namespace Belsavel.Core.GameContext
{
    public interface IOfflineCacheWriter
    {
        void SaveDeserializedPropertiesToOfflineCacheAsynchonized(Dictionary<string, object> deserializedProperties);

        void SaveUserToOfflineCacheAsynchronized();

        void SaveAllDataToOfflineCacheAsynchronized();

        void ClearFullCache(bool userDataOnly);
    }
}
