/*
 * Protobuf list of King of the Hill event progress messages, holding one message per entry.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    [Serializable]
    [ProtoContractTemplate]
    public class KingOfTheHillEventProgressListMessage : ProtobufList<KingOfTheHillEventProgressMessage>
    {
    }
}
