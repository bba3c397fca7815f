/*
 * A serializable protobuf dictionary from tile messages to their tile attribute messages.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContractTemplate]
	public class TileAttributeDictionaryMessage : ProtobufDictionary<AppTileMessage, TileAttributeMessage>
	{
	}
}
