/*
 * Protobuf dictionary keyed by GlassDescriptorMessage with int values; lookups depend on that key
 * type's value equality.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Game;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContractTemplate]
	public class GlassDescriptorToIntDictionaryMessage : ProtobufDictionary<GlassDescriptorMessage, int>
	{
		public GlassDescriptorToIntDictionaryMessage()
		{
		}

		public GlassDescriptorToIntDictionaryMessage(GlassDescriptorToIntDictionaryMessage other)
		{
			// Copies the entries into a new dictionary; the key objects themselves are shared, not
			// cloned.
			this.data = new Dictionary<GlassDescriptorMessage, int>(other.data);
		}
	}
}
