/*
 * Header-only change event whose type alone signals the puzzle inventory state.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class SendClientPuzzleInventoryStateChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Creates the header so a new event is never without one.
        /// </summary>
        public SendClientPuzzleInventoryStateChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
    }
}
