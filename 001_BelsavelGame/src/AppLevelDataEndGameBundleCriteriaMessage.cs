/*
 * Protobuf wrapper that holds a list of criterion dictionaries under field 1. The list stays null
 * until it is assigned or decoded.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

using Belsavel.Core.Protobuf;


namespace Belsavel.Game
{
	[ProtoContract(), Serializable()]
	public class AppLevelDataEndGameBundleCriteriaMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public List<AppLevelDataEndGameBundleCriterionMessage> entries = null;
	}

}
