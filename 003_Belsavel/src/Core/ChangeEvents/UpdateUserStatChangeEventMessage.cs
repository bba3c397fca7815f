/*
 * Change event that sets one user stat, addressed by a key string and a sub-key string, to a
 * 64-bit value.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class UpdateUserStatChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public string statKey;
        [ProtoMember(3)]
        public string statSubKey;
        [ProtoMember(4)]
        public long statValue;

        /// <summary>
        /// Creates the header; statKey and statSubKey stay null until assigned.
        /// </summary>
        public UpdateUserStatChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }
    }
}
