/*
 * Concrete protobuf dictionary type mapping integer keys to end-game bundle criteria messages. It
 * adds no members.
 */
using System;

using ProtoBuf;

using Belsavel.Core.Protobuf;


namespace Belsavel.Game
{
	[ProtoContractTemplateAttribute]
	[Serializable()]
	public class AppLevelDataEndGameBundlesMessage : ProtobufDictionary<int, AppLevelDataEndGameBundleCriteriaMessage>
	{
	}

}
