/*
 * Debug change event that asks for the user level to be set to a given value, carried as field 2
 * after the shared header.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class DebugSetUserLevelChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public int level;

        public DebugSetUserLevelChangeEventMessage()
        {
            ChangeEventMessage = new ChangeEventMessage();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the header exists before the level is stored.
        /// </summary>
        public DebugSetUserLevelChangeEventMessage(int level) : this()
        {
            this.level = level;
        }
    }
}
