/*
 * Protobuf message with a honey slot property's count, compared and hashed by that count alone.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;
using Belsavel.Core;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class TileSlotPropertyHoneyMessage: ProtobufMessage
	{
		[ProtoMember(1)]
		public int count;
		
		/// <summary>
		/// New messages start at count 1 rather than 0.
		/// </summary>
		public TileSlotPropertyHoneyMessage() 
		{
            count = 1;
		}
		
		public TileSlotPropertyHoneyMessage(TileSlotPropertyHoneyMessage other)
		{
			count = other.count;
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			TileSlotPropertyHoneyMessage message = obj as TileSlotPropertyHoneyMessage;
			if (message == null)
				return false;
			
			if (count != message.count)
				return false;

			return true;
		}
		
		/// <summary>
		/// With one field, the hash equals the count itself.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 0;
			hash = hash * 397 ^ count;
			return hash;
		}
	}
}
