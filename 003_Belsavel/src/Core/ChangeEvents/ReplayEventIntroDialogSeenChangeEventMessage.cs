/*
 * Change event recording that a replay event's intro dialog was seen for a given week, which is
 * carried as field 2.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventIntroDialogSeenChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public int week;

        public ReplayEventIntroDialogSeenChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        /// <summary>
        /// Chains to the parameterless constructor so the header exists, then stores the week.
        /// </summary>
        public ReplayEventIntroDialogSeenChangeEventMessage(int week) : this()
        {
            this.week = week;
        }
    }
}
