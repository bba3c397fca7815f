/*
 * An IOfflineCacheWriter that writes and clears nothing. Each save or clear call only passes a
 * short name to LogCall, whose body is empty, so the properties dictionary and the userDataOnly
 * flag are ignored. It can be used wherever an offline cache writer is needed but nothing should
 * reach disk.
 */
using System.Collections.Generic;

namespace Belsavel.Core.GameContext
{

    public class DisabledOfflineCacheWriter : IOfflineCacheWriter
    {
        /************************************************************************/
        /* Constants                                                            */
        /************************************************************************/
        private const bool kLogMethods = true;

        /************************************************************************/
        /* Constructors                                                         */
        /************************************************************************/
        public DisabledOfflineCacheWriter()
        {
        }

        /************************************************************************/
        /* Public methods                                                       */
        /************************************************************************/
        public void SaveAllDataToOfflineCacheAsynchronized()
        {
            LogCall("SaveAllData");
        }

        public void SaveUserToOfflineCacheAsynchronized()
        {
            LogCall("SaveUser");
        }

        public void SaveDeserializedPropertiesToOfflineCacheAsynchonized(Dictionary<string, object> deserializedProperties)
        {
            LogCall("SaveDeserializedProperties");
        }

        public void ClearFullCache(bool userDataOnly)
        {
            LogCall("Clear");
        }

        /// <summary>
        /// Neither kLogMethods nor methodName is read, so every public call here has no effect.
        /// </summary>
        private void LogCall(string methodName)
        {
        }
    }
}
