/*
 * Protobuf dictionary from a string key to a user's per-schedule grant records.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
    [Serializable]
    [ProtoContractTemplate]
    public class UserScheduledItemGrantsMessage : ProtobufDictionary<string, UserScheduledItemGrantsPerScheduleMessage>
    {
    }
}
