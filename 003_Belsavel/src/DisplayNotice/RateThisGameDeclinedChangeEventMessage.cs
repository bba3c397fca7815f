/*
 * Change event that records a declined rating prompt and carries only the shared change-event
 * data.
 */
using System;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.DisplayNotice
{
	[Serializable]
	[ProtoContract]
	public class RateThisGameDeclinedChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		/// <summary>
		/// The constructor sets this so that the required field 1 is never null on a new event.
		/// </summary>
		public RateThisGameDeclinedChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

		[ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
		public ChangeEventMessage ChangeEventMessage { get; set; }
	}
}
