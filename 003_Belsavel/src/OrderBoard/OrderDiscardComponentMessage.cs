using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.OrderBoard
{
	/// <summary>
	/// A single flag, field 1; it reads false when it is not sent.
	/// </summary>
	[Serializable]
	[ProtoContract]
	public class OrderDiscardComponentMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public bool previousOrderWasDiscarded;
	}
}
