/*
 * Protobuf list of currency group bundle records, with all behaviour inherited from ProtobufList.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.CurrencyGroupBundles
{
	[Serializable]
	[ProtoContractTemplate]
	public class CurrencyGroupBundleDataListMessage : ProtobufList<CurrencyGroupBundleDataMessage>
	{
	}
}
