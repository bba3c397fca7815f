/*
 * Serializable protobuf dictionary message mapping int keys to UserGlobalCraftQueueMessage values.
 */
namespace Belsavel.GlobalCraftQueue {
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[Serializable]
	[ProtoContractTemplate()]
	public class UserGlobalCraftQueueDictionaryMessage : ProtobufDictionary<int,UserGlobalCraftQueueMessage> {
	}
}
