/*
 * Holds nine tile settings as a protobuf message: two float probabilities, integer min/max pairs,
 * a skip count, a fill maximum and an obstacle value. The copy constructor duplicates every field,
 * so a copy shares no state with its source.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Puzzle;
using Pathfinding.Serialization.JsonFx;
using ProtoBuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class TileAttributeMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public float fillProbability;
		[ProtoMember(2)]
		public float fallProbability;
		[ProtoMember(3)]
		public int refillIntervalMin;
		[ProtoMember(4)]
		public int refillIntervalMax;
		[ProtoMember(5)]
		public int numberToSkip;
		[ProtoMember(6)]
		public int numberOnBoardMin;
		[ProtoMember(7)]
		public int numberOnBoardMax;
		[ProtoMember(8)]
		public int numberOnBoardFillMax;
		[ProtoMember(9)]
		public int obstacleValue;
		
		/// <summary>
		/// Leaves every field at zero.
		/// </summary>
		public TileAttributeMessage()
		{
			
		}
		
		public TileAttributeMessage(TileAttributeMessage other)
		{
			fillProbability = other.fillProbability;
			fallProbability = other.fallProbability;
			refillIntervalMax = other.refillIntervalMax;
			refillIntervalMin = other.refillIntervalMin;
			numberToSkip = other.numberToSkip;
			numberOnBoardMin = other.numberOnBoardMin;
			numberOnBoardMax = other.numberOnBoardMax;
			numberOnBoardFillMax = other.numberOnBoardFillMax;
			obstacleValue = other.obstacleValue;
		}
	}
}
