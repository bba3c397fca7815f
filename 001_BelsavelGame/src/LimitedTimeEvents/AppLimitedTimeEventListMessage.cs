using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.LimitedTimeEvents
{
	/// Holds the App Limited Time Event list.
	[Serializable]
	[ProtoContractTemplate]
	public class AppLimitedTimeEventListMessage : ProtobufList<SpecialWorldEventMessage>
	{		
	}
}
