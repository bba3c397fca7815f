using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.EndGameBundles
{
	[Serializable]
	[ProtoContract]
	public class EndGameBundleDictionaryMessage : ProtobufDictionary<int, EndGameBundleInfoMessage>
	{
	}
}
