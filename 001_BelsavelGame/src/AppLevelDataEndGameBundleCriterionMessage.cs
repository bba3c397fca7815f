/*
 * Declares a concrete string-to-int protobuf dictionary type that adds nothing to its generic
 * base.
 */
using System;

using ProtoBuf;

using Belsavel.Core.Protobuf;


namespace Belsavel.Game
{
	[ProtoContractTemplateAttribute]
	[Serializable()]
	public class AppLevelDataEndGameBundleCriterionMessage : ProtobufDictionary<string, int>
	{
	}

}
