using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using ProtoBuf;

#if UNITY_EDITOR || DEVELOPMENT_BUILD || DEBUG
#endif

namespace Belsavel.CellBoard
{
	[Serializable, ProtoContract]
	public class CellMessage : ProtobufMessage
	{
		[ProtoMember(1, IsRequired = true)]
		public UInt64 cellId;

		[SerializeField]
		[ProtoMember(2)]
		internal int x;

		[SerializeField]
		[ProtoMember(3)]
		internal int z;

		[SerializeField]
		[ProtoMember(4)]
		internal int rotation;

		[ProtoMember(5)]
		public int state;

		[ProtoMember(6)]
		public long startTime;

		[ProtoMember(7)]
		internal int flags;

		[ProtoMember(8)]
		public int itemId;

		[ProtoMember(9)]
		public int secondaryItemId;

		[ProtoMember(10)]
		public int craftId;

		[ProtoMember(11)]
		public int expansionId;
		
		public CellMessage()
		{ }

		// Convenience property getter/setter which translates server coordinates to client space
		public Vector3 Position 
		{ 
			get { return CellBoardExtensions.ServerToClientVector(this.x, 0, this.z); }
			set
			{
				Vector3 serverPosition = CellBoardExtensions.ClientToServerVector(value);
				this.x = Mathf.RoundToInt(serverPosition.x);
				this.z = Mathf.RoundToInt(serverPosition.z);
			}
		}

		// Convenience property getter/setter which translates server rotation to client space
		public Quaternion Rotation
		{
			get { return CellBoardExtensions.ServerToClientRotation(this.rotation); }
			set { this.rotation = CellBoardExtensions.ClientToServerRotation(value); }
		}

		public int ServerX
		{
			get { return x; }
		}

		public int ServerZ
		{
			get { return z; }
		}

		public int ServerRotation
		{
			get { return rotation; }
		}

		public bool IsFertilized
		{
			get { return BitManipulationUtils.GetBitValueForFlag(this.flags, (int)BoardConstants.BuildingCell.Fertilized); }
			set { this.flags = BitManipulationUtils.SetBitValueForFlag(this.flags, (int)BoardConstants.BuildingCell.Fertilized, value); }
		}

		public bool IsWatered
		{
			get { return BitManipulationUtils.GetBitValueForFlag(this.flags, (int)BoardConstants.BuildingCell.Watered); }
			set { this.flags = BitManipulationUtils.SetBitValueForFlag(this.flags, (int)BoardConstants.BuildingCell.Watered, value); }
		}

		public bool IsConstructable
		{
			get { return BitManipulationUtils.GetBitValueForFlag(this.flags, (int)BoardConstants.BuildingCell.Constructable); }
			set { this.flags = BitManipulationUtils.SetBitValueForFlag(this.flags, (int)BoardConstants.BuildingCell.Constructable, value); }
		}

		public bool IsInPreparation
		{
			get { return BitManipulationUtils.GetBitValueForFlag(this.flags, (int)BoardConstants.BuildingCell.InPreparation); }
			set { this.flags = BitManipulationUtils.SetBitValueForFlag(this.flags, (int)BoardConstants.BuildingCell.InPreparation, value); }
		}

		public bool IsLocked
		{
			get { return BitManipulationUtils.GetBitValueForFlag(this.flags, (int)BoardConstants.BuildingCell.Locked); }
			set { this.flags = BitManipulationUtils.SetBitValueForFlag(this.flags, (int)BoardConstants.BuildingCell.Locked, value); }
		}

		public bool IsReady()
		{
			return !IsBeingBuilt() && !IsUnderConstruction();
		}

		public bool IsBeingBuilt()
		{
			return this.BuildingTimeLeft() > 0;
		}

		public long BuildingTimeLeft()
		{
			return this.startTime - TimeUtils.Now;
		}

		public bool IsUnderConstruction()
		{
			return this.IsConstructable;
		}

		[ProtoMember(13)]
		public float artOffsetY;
		[ProtoMember(14)]
		public int limitedTimeSpaceId;
	}
}
