/*
 * Protobuf dictionary that maps string keys to out-of-energy promotion messages.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Energy
{
	[Serializable]
	[ProtoContractTemplate]
	public class OutOfEnergyPromotionDictionaryMessage : ProtobufDictionary<string, OutOfEnergyPromotionMessage>
	{
	}
}
