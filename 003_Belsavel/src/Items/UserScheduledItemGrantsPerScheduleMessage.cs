/*
 * Protobuf dictionary from an int key to the per-threshold item quantities of one schedule.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
    [Serializable]
    [ProtoContractTemplate]
    public class UserScheduledItemGrantsPerScheduleMessage : ProtobufDictionary<int, UserScheduledItemGrantPerThresholdMessage>
    {
    }
}
