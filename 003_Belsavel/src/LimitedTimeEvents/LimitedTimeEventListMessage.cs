/*
 * Protobuf list of limited time events, one message per event.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents
{
    [Serializable]
    [ProtoContractTemplate]
    public class LimitedTimeEventListMessage : ProtobufList<LimitedTimeEventMessage>
    {
    }
}
