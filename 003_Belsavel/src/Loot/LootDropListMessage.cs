using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Loot
{
	/// <summary>
	/// Protobuf list of BaseLootDropMessage entries; it adds no members of its own.
	/// </summary>
	[Serializable]
	[ProtoContractTemplate]
	public class LootDropListMessage : ProtobufList<BaseLootDropMessage>
	{
	}
}
