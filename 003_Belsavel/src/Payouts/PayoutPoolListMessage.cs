using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Payouts
{
    [Serializable]
    [ProtoContract]
    public class PayoutPoolListMessage : ProtobufList<PayoutPoolMessage>
    {
    }
}
