/*
 * Defines the protobuf entity record, holding an entity id, archetype prefab name and game object
 * names to copy, plus an int-keyed dictionary message.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
	[System.Serializable]
	[ProtoContract]
	public class EntityMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int entityId;

		[ProtoMember(2)]
		public string archetypePrefabName;

		[ProtoMember(3)]
		public string[] gameObjectNamesToCopy = new string[0];
	}

	[System.Serializable]
	[ProtoContractTemplate(true)]
	public class EntityDictionaryMessage : ProtobufDictionary<int, object>
	{}
}
