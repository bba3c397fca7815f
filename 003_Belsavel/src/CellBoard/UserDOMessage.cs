using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.CellBoard
{
	[Serializable]
    [ProtoContractTemplate]
	public class UserItemDictionaryMessage : ProtobufDictionary<int, UserItemMessage>
	{
	}

	[Serializable, ProtoContract]
	public class UserExpansionMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int expansionId;

		[ProtoMember(2)]
		public long matureTime;

		[ProtoMember(3)]
		public int state;

		public UserExpansionMessage()
		{ }

		public UserExpansionMessage(int _expansionId, long _matureTime)
		{
			this.expansionId = _expansionId;
			this.matureTime = _matureTime;
		}
		
		public bool IsMature
		{
			// A matureTime at or before now counts as mature, so 0 is always mature.
			get { return this.matureTime <= TimeUtils.Now; }
		}
		
		public bool IsComplete
		{
			get { return IsMature && this.ExpansionState == UserExpansionState.Complete; }
		}

		public UserExpansionState ExpansionState
		{
			get { return (UserExpansionState)this.state; }
			set { this.state = (int)value; }
		}

		public bool CanFertilize
		{
			// A matureTime of 0 means the expansion was already fertilized or has no growth time,
			// so it can't be fertilized again.
			get { return this.matureTime > 0 && !IsComplete; }
		}

		public void Fertilize()
		{
			// Only the time changes. The state may still be NeedClick, so IsComplete can stay
			// false.
			this.matureTime = 0;  // set time to zero so it's instantly mature
		}

		/// <summary>
		/// Enumeration representing the possible expansion states.
		/// </summary>
		public enum UserExpansionState
		{
			// The expansion state when it is fully present in the world.
			Complete = 0,

			// The expansion state when it has completed growing, but user needs to click to show it on the board.
			NeedClick = 100,
		};
	}
}
