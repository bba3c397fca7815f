using System;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.WorldEvent.ChangeEvents
{
	[Serializable]
	[ProtoContract]
	public class ReceiveWorldEventPrizeChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		[ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
		public ChangeEventMessage ChangeEventMessage { get; set; }
	}
}
