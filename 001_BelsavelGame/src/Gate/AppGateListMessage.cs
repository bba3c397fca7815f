using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Gate
{
	/// Holds the App gate message list.
	[Serializable]
	[ProtoContractTemplate]
	public class AppGateListMessage : ProtobufList<AppGateMessage>
	{		
	}
}
