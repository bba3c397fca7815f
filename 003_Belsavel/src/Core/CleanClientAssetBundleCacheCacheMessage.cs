/*
 * A protobuf message carrying two long timestamps, a scheduled and a previous cache reset. The
 * two-argument constructor chains to the empty one and only sets both fields.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core
{
    [Serializable]
    [ProtoContract]
    public class CleanClientAssetBundleCacheCacheMessage : ProtobufMessage
    {
        /// <summary>
        /// The ProtoMember numbers are the wire tags, so changing them stops data written with the
        /// old numbers from being read.
        /// </summary>
        [ProtoMember(1)]
        public long scheduledCacheResetTimestamp;
        [ProtoMember(2)]
        public long previousCacheResetTimestamp;

        public CleanClientAssetBundleCacheCacheMessage() {}

        public CleanClientAssetBundleCacheCacheMessage(long scheduledCacheResetTimestamp, long previousCacheResetTimestamp) : this()
        {
            this.scheduledCacheResetTimestamp = scheduledCacheResetTimestamp;
            this.previousCacheResetTimestamp = previousCacheResetTimestamp;
        }
    }
}
