/*
 * Declares the int-keyed item dictionary message with object values.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
	[System.Serializable]
	[ProtoContractTemplate(true)]
	public class ItemDictionaryMessage : ProtobufDictionary<int, object>
	{}
}
