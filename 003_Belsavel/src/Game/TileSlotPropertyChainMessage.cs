/*
 * Protobuf message listing the region numbers of a chain slot property, compared in order, with a
 * copy constructor that copies the list rather than sharing it.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class TileSlotPropertyChainMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public List<int> regions;

		public TileSlotPropertyChainMessage()
		{
			regions = new List<int>();
		}
		
		public TileSlotPropertyChainMessage(TileSlotPropertyChainMessage other)
		{
			regions = new List<int>(other.regions);
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			TileSlotPropertyChainMessage message = obj as TileSlotPropertyChainMessage;
			if (message == null)
				return false;

			if (regions.Count != message.regions.Count)
				return false;

			for(int i = 0;i < regions.Count; i++)
			{
				if(regions[i] != message.regions[i])
					return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Order matters: regions [1, 2] hash to 1, then 397 ^ 2 = 399, while [2, 1] give 2, then
		/// 794 ^ 1 = 795.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 0;
			foreach(var r in regions)
			{
				hash = hash * 397 ^ r;
			}
			return hash;
		}
	}
}
