using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Energy
{
	[Serializable]
	[ProtoContract]
	public class OutOfEnergyPromotionDictionaryMessage : ProtobufDictionary<string, OutOfEnergyPromotionMessage>
	{
	}
}
