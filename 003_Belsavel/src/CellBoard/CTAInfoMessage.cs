/*
 * A protobuf-serializable dictionary mapping string keys to string values.
 */
namespace Belsavel.CellBoard
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;

	[Serializable]
	[ProtoContractTemplate]
	public class CTAInfoMessage : ProtobufDictionary<string, string>
	{

	}
}
