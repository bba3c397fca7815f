/*
 * Protobuf contracts for preloading prefabs: an array of entry messages with two millisecond
 * timings, and a string-keyed dictionary of those descriptions.
 */
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.Initialization {
	[ProtoContract]
	public class PrefabPreloadInfoMessage : ProtobufMessage {
		[ProtoMember(1)]
		public PreloadedPrefabEntryMessage[] preloadedPrefabEntries = new PreloadedPrefabEntryMessage[0];
    
		[ProtoMember(2)]
		public int amortizeOverMiliseconds;
	
		[ProtoMember(3)]
		public int delayMiliseconds;
	}

	[ProtoContractTemplate]
	public class PrefabPreloadMapMessage : ProtobufDictionary<string, PrefabPreloadInfoMessage> {}
	
}
