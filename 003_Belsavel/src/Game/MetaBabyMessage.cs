/*
 * Describes one baby record as a protobuf message and a collection of such records keyed by int;
 * each field is bound to a fixed member number.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Game
{
	[System.Serializable, ProtoContractTemplate]
	public class BabiesMessage : ProtobufDictionary<int, MetaBabyMessage> {}

	[System.Serializable, ProtoContract]
	public class MetaBabyMessage : ProtobufMessage
	{
	    /// <summary>
	    /// Protobuf identifies fields on the wire by these numbers, so existing numbers must stay
	    /// unchanged.
	    /// </summary>
	    [ProtoMember(1)]
        public int id;

        [ProtoMember(2)]
        public string name;

		[ProtoMember(3)]
		public string animationPrefix;

		[ProtoMember(4)]
		public string texturePrefix;

	    [ProtoMember(5)]
        public int region;

		[ProtoMember(6)]
		public int worldId;

	    /// <summary>
	    /// The explicit name "lock" replaces the C# field name locked.
	    /// </summary>
	    [ProtoMember(7, Name="lock")]
        public bool locked;

	    [ProtoMember(8)]
        public int weight;

	    [ProtoMember(9, Name="properties_json")]
        public MetaBabyPropertiesMessage properties;

		[ProtoMember(10)]
		public bool rare;
	}
}
