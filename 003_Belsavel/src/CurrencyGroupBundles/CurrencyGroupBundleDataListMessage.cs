using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.CurrencyGroupBundles
{
	[Serializable]
	[ProtoContract]
	public class CurrencyGroupBundleDataListMessage : ProtobufList<CurrencyGroupBundleDataMessage>
	{
	}
}
