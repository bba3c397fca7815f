/*
 * Protobuf dictionary mapping each AppTileMessage to the TileAttributeMessage settings that apply
 * to it, using the generic base unchanged.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Puzzle;
using Pathfinding.Serialization.JsonFx;
using ProtoBuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContractTemplate]
	public class TileAttributeDictionaryMessage : ProtobufDictionary<AppTileMessage, TileAttributeMessage>
	{
		public TileAttributeDictionaryMessage() : base()
		{
		}
	}
}
