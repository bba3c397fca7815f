/*
 * Defines the serialized description of a board expansion, with its origin and size in server
 * coordinates. Extension methods convert these to client space for the position, center and
 * bounds, read flag bits, and build a string key. ExpansionDictionaryMessage is an int-keyed
 * protobuf dictionary with object values.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.CellBoard
{
	[Serializable, ProtoContractTemplate(true)]
	public class ExpansionDictionaryMessage : ProtobufDictionary<int, object>
	{
	}

	[Serializable, ProtoContract]
	public class ExpansionMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int expansionId;

		[ProtoMember(2)]
		internal int x;

		[ProtoMember(3)]
		internal int z;

		[ProtoMember(4)]
		public int width;

		[ProtoMember(5)]
		public int height;

		[ProtoMember(6)]
		public int groupSize;

		[ProtoMember(7)]
		public int cost;

		[ProtoMember(8)]
		public int favorCost;

		[ProtoMember(9)]
		public int maturity;

		[ProtoMember(10)]
		public int fertilizeCost;

		[ProtoMember(11)]
		public int minLevel;

		[ProtoMember(12)]
		public int direction;

		[ProtoMember(13)]
		public int numPermits;

		/// <summary>
		/// Bit field read by IsDisabled, IsLocked and NeverHasSign at bit positions taken from
		/// BoardConstants.Expansion.
		/// </summary>
		[ProtoMember(14)]
		internal int flags;

		[ProtoMember(15)]
		public int boardVersion;

		public ExpansionMessage()
		{ }
	}
	
	public static class ExpansionMessageExtensions
	{
		public static Vector3 GetPosition(this ExpansionMessage message)
		{
			return CellBoardExtensions.ServerToClientVector(message.x, 0, message.z);
		}

		public static Vector3 GetCenter(this ExpansionMessage message)
		{
			// Width and height are halved with integer division before conversion, so an odd size
			// such as 5 uses 2 as its half.
			var centerOffset = CellBoardExtensions.ServerToClientVector(message.width / 2, 0, message.height / 2);
			var position = message.GetPosition();
			return position + centerOffset;
		}

		public static Rect GetBoundingRect(this ExpansionMessage message)
		{
			var size = CellBoardExtensions.ServerToClientVector(message.width, 0, message.height);
			var position = message.GetPosition();
			// The Rect is laid out on the client x and z axes, with z used as the Rect's y.
			return new Rect(position.x, position.z, size.x, size.z);
		}

		public static IntRect GetIntBoundingRect(this ExpansionMessage message)
		{
			return new IntRect(message.GetBoundingRect());
		}

		public static int GetServerX(this ExpansionMessage message)
		{
			return message.x;
		}

		public static int GetServerZ(this ExpansionMessage message)
		{
			return message.z;
		}

		public static bool IsDisabled(this ExpansionMessage message)
		{
			return BitManipulationUtils.GetBitValueForFlag(message.flags, (int)BoardConstants.Expansion.Disabled);
		}

		public static bool IsLocked(this ExpansionMessage message)
		{
			return BitManipulationUtils.GetBitValueForFlag(message.flags, (int)BoardConstants.Expansion.Locked);
		}

		public static bool NeverHasSign(this ExpansionMessage message)
		{
			return BitManipulationUtils.GetBitValueForFlag(message.flags, (int)BoardConstants.Expansion.NeverHasSign);
		}

		public static string GetExpansionKey(this ExpansionMessage message)
		{
			// The key is the literal prefix followed by the id, so id 12 gives expansion12.
			return "expansion" + message.expansionId;
		}
	}
}
