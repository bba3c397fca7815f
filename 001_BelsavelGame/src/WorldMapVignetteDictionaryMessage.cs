using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	/// Contains a dictionary of level ID to vignette data/script
	[Serializable]
	[ProtoContractTemplate]
	public class WorldMapVignetteDictionaryMessage : ProtobufDictionary<int, WorldMapVignetteMessage>
	{
	}
}
