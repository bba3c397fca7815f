/*
 * Defines serialized wall data. A WallFeatureMessage lists walls, and each WallMessage holds an
 * item id, server-space x and z, a rotation and an optional decoration. Each wall also exposes its
 * position converted to client space, in exact and rounded forms.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using UnityEngine;
using ProtoBuf;

namespace Belsavel.CellBoard
{
	[System.Serializable, ProtoContract]
	public class WallDecorationMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int itemId;

		[ProtoMember(2)]
		internal int heightIndex;

		[ProtoMember(3)]
		internal long startTime;

		public WallDecorationMessage()
			: base()
		{ }

		public WallDecorationMessage(int itemId)
		{
			this.itemId = itemId;
		}
	}
	
	[System.Serializable, ProtoContract]
	public class WallFeatureMessage : ProtobufMessage
	{
		[ProtoMember(1, OverwriteList = true)]
		public List<WallMessage> walls;

		public WallFeatureMessage()
			: base()
		{ }
	}

	[System.Serializable, ProtoContract]
	public class WallMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int itemId;

		[ProtoMember(2)]
		internal int x;

		[ProtoMember(3)]
		internal int z;

		[ProtoMember(4)]
		public int rotation;

		[ProtoMember(5)]
		public WallDecorationMessage decoration;

		public WallMessage()
			: base()
		{ }

		public WallMessage(int itemId, int x, int z, int rotation = 0)
		{
			this.itemId = itemId;
			this.x = x;
			this.z = z;

			// Rotation comes from the coordinates: x greater than z gives 90, x less than z gives
			// 0, and the rotation argument is used only when x equals z, so WallMessage(id, 3, 1,
			// 45) stores 90.
			if (this.x > this.z)
			{
				this.rotation = 90;
			}
			else if (this.x < this.z)
			{
				this.rotation = 0;
			}
			else
			{
				this.rotation = rotation;
			}

			this.decoration = null;
		}

		// Convenience property getter/setter which translates server coordinates to client space
		public Vector3 Position
		{
			get { return CellBoardExtensions.ServerToClientVector(this.x, 0, this.z); }
		}

		public int ServerX
		{
			get { return x; }
		}

		public int ServerZ
		{
			get { return z; }
		}

		public float ClientX
		{
			get { return Position.x; }
		}

		public float ClientZ
		{
			get { return Position.z; }
		}

		/// <summary>
		/// Mathf.RoundToInt rounds halves to the nearest even integer, so 2.5 becomes 2.
		/// </summary>
		public int RoundedClientX
		{
			get { return Mathf.RoundToInt(Position.x); }
		}

		public int RoundedClientZ
		{
			get { return Mathf.RoundToInt(Position.z); }
		}
	}
}
