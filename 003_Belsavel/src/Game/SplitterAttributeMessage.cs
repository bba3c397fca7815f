/*
 * Carries five integer splitter settings as a protobuf message, with a copy constructor that
 * duplicates each field; fallSize and fillSize are tagged with S8ServerDefaultValue(1).
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Core;
using ProtoBuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class SplitterAttributeMessage : ProtobufMessage
	{
		[S8ServerDefaultValue(1)]
		[ProtoMember(1)]
		public int fallSize;
		[ProtoMember(2)]
		public int minPotentialPieces;
		[ProtoMember(3)]
		public int maxPotentialPieces;
		[ProtoMember(4)]
		public int fillCount;
		[S8ServerDefaultValue(1)]
		[ProtoMember(5)]
		public int fillSize;

		/// <summary>
		/// Sets nothing, so every field starts at 0 here.
		/// </summary>
		public SplitterAttributeMessage()
		{

		}

		public SplitterAttributeMessage(SplitterAttributeMessage other)
		{
			fallSize = other.fallSize;
			minPotentialPieces = other.minPotentialPieces;
			maxPotentialPieces = other.maxPotentialPieces;
			fillCount = other.fillCount;
			fillSize = other.fillSize;
		}
	}
}
