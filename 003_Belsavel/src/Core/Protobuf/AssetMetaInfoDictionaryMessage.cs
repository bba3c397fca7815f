using System;

namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// The asset manifest: asset name to its meta info.
	/// </summary>
	[Serializable]
	[ProtoContractTemplate]
	public class AssetMetaInfoDictionaryMessage : ProtobufDictionary<string, AssetMetaInfoMessage>
	{
	}
}
