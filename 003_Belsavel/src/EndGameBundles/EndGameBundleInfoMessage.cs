/*
 * End-game bundle read from Protobuf: its id, its name and the ids of its items.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.EndGameBundles
{
	[Serializable]
	[ProtoContract]
	public class EndGameBundleInfoMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string bundleName;
		[ProtoMember(3)]
		public int[] itemIds;
	}
}
