/*
 * Serializable protobuf dictionary message that maps int keys to untyped object values.
 */
namespace Belsavel.GlobalCraftQueue {
	using System;
	using Belsavel.Currency;
	using Belsavel.Core.Protobuf;
	
	[Serializable]
	[ProtoContractTemplate(true)]
	public class GlobalCraftQueueDictionaryMessage : ProtobufDictionary<int,object> {
	}
}
