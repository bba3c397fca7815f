/*
 * Protobuf dictionary that maps int keys to end-game bundle info messages.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.EndGameBundles
{
	[Serializable]
	[ProtoContractTemplate]
	public class EndGameBundleDictionaryMessage : ProtobufDictionary<int, EndGameBundleInfoMessage>
	{
	}
}
