using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core
{
    [Serializable]
    [ProtoContract]
    public class CleanClientAssetBundleCacheCacheMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public long scheduledCacheResetTimestamp;
        [ProtoMember(2)]
        public long previousCacheResetTimestamp;
    }
}
