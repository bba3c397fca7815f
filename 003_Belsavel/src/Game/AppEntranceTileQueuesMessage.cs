/*
 * Protobuf message pairing an x, y position with a list of tile messages.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Game;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class AppEntranceTileQueuesMessage : ProtobufMessage
	{
		[ProtoBuf.ProtoMember(1)]
		public int x;
		
		[ProtoBuf.ProtoMember(2)]
		public int y;
		
		[ProtoBuf.ProtoMember(3)]
		public List<AppTileMessage> tileDescriptors;

		public AppEntranceTileQueuesMessage() 
		{
			// Start the list empty so callers can add tiles without a null check.
			this.tileDescriptors = new List<AppTileMessage>();
		}
	}
}
