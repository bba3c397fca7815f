/*
 * Protobuf message with a trapped slot property's count, which new messages set to 1, compared and
 * hashed by the count alone.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;
using Belsavel.Core;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class TileSlotPropertyTrappedMessage: ProtobufMessage
	{
		[ProtoMember(1)]
		public int count;
		
		public TileSlotPropertyTrappedMessage() 
		{
			count = 1;
		}
		
		public TileSlotPropertyTrappedMessage(TileSlotPropertyTrappedMessage other)
		{
			count = other.count;
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			TileSlotPropertyTrappedMessage message = obj as TileSlotPropertyTrappedMessage;
			if (message == null)
				return false;
			
			if (count != message.count)
				return false;

			return true;
		}
		
		public override int GetHashCode()
		{
			int hash = 0;
			hash = hash * 397 ^ count;
			return hash;
		}

		/// <summary>
		/// Returns one fixed texture name whatever the count.
		/// </summary>
		public string BossTossImage()
		{
            return "trapped0_texture.png";
		}
	}
}
