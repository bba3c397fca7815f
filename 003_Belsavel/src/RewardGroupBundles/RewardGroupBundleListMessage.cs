using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardGroupBundles
{
    [Serializable]
    [ProtoContract]
    public class RewardGroupBundleListMessage : ProtobufList<RewardGroupBundleMessage>
    {
    }
}
