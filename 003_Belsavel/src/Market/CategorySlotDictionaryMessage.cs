/*
 * Protobuf dictionary keyed by Int32 that holds category slots as untyped objects.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Market
{
	[ProtoContractTemplate(true)]
	[System.Serializable]
	public class CategorySlotDictionaryMessage : ProtobufDictionary<Int32, object>
	{
		public CategorySlotDictionaryMessage(){}
	}
}
