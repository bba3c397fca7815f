/*
 * Declares the int-keyed level data dictionary; LevelDataDictionary meets the interface by
 * returning this same instance.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Levels {
	[ProtoContractTemplate(true)]
	public class LevelDataDictionaryMessage : ProtobufDictionary<int, object>, ILevelDataDictionaryMessage {
		public LevelDataDictionaryMessage LevelDataDictionary {
			get { return this; }
		}
	}
}
