/*
 * Global event settings carried inside a limited time event: a type number and an array of point
 * multiplier tiers.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int globalEventType;
        [ProtoMember(2)]
        public int[] pointMultiplierTiers;
    }
}
