/*
 * Protobuf dictionary mapping a string key to each item grant schedule.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
    [Serializable]
    [ProtoContractTemplate]
    public class ItemGrantSchedulesMessage : ProtobufDictionary<string, ItemGrantScheduleMessage>
    {
    }
}
