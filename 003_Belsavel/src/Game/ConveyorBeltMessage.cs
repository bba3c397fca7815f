/*
 * Protobuf message for a conveyor belt: a belt type plus an ordered list of section messages.
 * Copying, equality and hashing all walk the sections in list order and hand the per-section work
 * to ConveyorBeltSectionMessage.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Game;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class ConveyorBeltMessage : ProtobufMessage
	{
		[ProtoBuf.ProtoMember(1)]
		public ConveyorBeltType conveyorBeltType;
		
		[ProtoBuf.ProtoMember(2)]
		public List<ConveyorBeltSectionMessage> sections;

		public ConveyorBeltMessage() 
		{
			this.sections = new List<ConveyorBeltSectionMessage>();
		}

		public ConveyorBeltMessage(ConveyorBeltMessage other)
		{
			this.conveyorBeltType = other.conveyorBeltType;
			// Clone each section instead of sharing the list, so later changes to the copy's
			// sections leave other untouched.
			this.sections = new List<ConveyorBeltSectionMessage>();
			foreach (ConveyorBeltSectionMessage conveyorBeltSectionMessage in other.sections)
			{
				this.sections.Add(new ConveyorBeltSectionMessage(conveyorBeltSectionMessage));
			}
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			ConveyorBeltMessage other = obj as ConveyorBeltMessage;
			if (other == null)
			{
				return false;
			}

			if (this.conveyorBeltType != other.conveyorBeltType)
			{
				return false;
			}
			// Differing counts mean the belts are unequal, and this check also keeps the indexed
			// loop below inside other's list; order matters, so the same sections in a different
			// order compare unequal.
			if (this.sections.Count != other.sections.Count)
			{
				return false;
			}
			for (int i = 0; i < this.sections.Count; i++)
			{
				if (!this.sections[i].Equals(other.sections[i]))
				{
					return false;
				}
			}

			return true;
		}

		public override int GetHashCode()
		{
			int result = 0;
			result = result * 397 ^ Convert.ToInt32(this.conveyorBeltType);
			foreach (ConveyorBeltSectionMessage conveyorBeltSectionMessage in this.sections)
			{
				result = result * 397 ^ conveyorBeltSectionMessage.GetHashCode();
			}
			return result;
		}
	}
}
