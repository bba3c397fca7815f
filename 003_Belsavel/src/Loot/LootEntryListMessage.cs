using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Loot
{
	/// <summary>
	/// Protobuf list of LootEntryMessage entries; it adds no members of its own.
	/// </summary>
	[Serializable]
	[ProtoContractTemplate]
	public class LootEntryListMessage : ProtobufList<LootEntryMessage>
	{
	}
}
