/*
 * A protobuf list of reward group bundle definitions, each a RewardGroupBundleMessage.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardGroupBundles
{
    [Serializable]
    [ProtoContractTemplate]
    public class RewardGroupBundleListMessage : ProtobufList<RewardGroupBundleMessage>
    {
    }
}
