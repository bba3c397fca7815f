/*
 * Change event carrying infinite-energy state after the shared header: a last checkpoint value and
 * a time value, both 32-bit ints.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class InfiniteEnergyChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Creates the header so a new instance always has one.
        /// </summary>
        public InfiniteEnergyChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public int infiniteEnergyLastCheckPoint;
        [ProtoMember(3)]
        public int timeForInfiniteEnergy;
    }
}
