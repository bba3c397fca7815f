using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Items
{
	/// Holds the App item message list.
	[Serializable]
	[ProtoContractTemplate]
	public class AppItemListMessage : ProtobufList<AppItemMessage>
	{		
	}
}
