using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
//Map between Glass Piece type to the number of pieces you have 
namespace Belsavel.Game
{
	[Serializable]
	[ProtoContractTemplate]
	public class GlassDescriptorToIntDictionaryMessage : ProtobufDictionary<GlassDescriptorMessage, int>
	{
		public GlassDescriptorToIntDictionaryMessage()
		{}
		
		/// <summary>
		/// Copies the dictionary itself, not the keys and values arrays, and the descriptor keys
		/// are shared with other.
		/// </summary>
		public GlassDescriptorToIntDictionaryMessage(GlassDescriptorToIntDictionaryMessage other)
		{
			data = new Dictionary<GlassDescriptorMessage,int>(other.data);
		}
	}
}
