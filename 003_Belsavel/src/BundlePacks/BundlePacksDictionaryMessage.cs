/*
 * Protobuf dictionary type mapping int keys to BundlePackMessage values; it adds no members of its
 * own.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.BundlePacks
{
    [ProtoContractTemplate]
    [Serializable]
    public class BundlePacksDictionaryMessage : ProtobufDictionary<int, BundlePackMessage>
    {
    }

}
