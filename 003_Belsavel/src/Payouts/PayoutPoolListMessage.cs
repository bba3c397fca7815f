using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Payouts
{
    /// <summary>
    /// Protobuf list of PayoutPoolMessage entries; it adds no members of its own.
    /// </summary>
    [Serializable]
    [ProtoContractTemplate]
    public class PayoutPoolListMessage : ProtobufList<PayoutPoolMessage>
    {
    }
}
