/*
 * Change-event message asking to fertilize an expansion, carrying its id and a prorated cost. The
 * parameterless constructor leaves ChangeEventMessage unset, while the two-argument one also
 * creates a new ChangeEventMessage.
 */
using UnityEngine;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.CellBoard.ChangeEvents
{
	[ProtoContract]
	public class FertilizeExpansionChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		[ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
		public ChangeEventMessage ChangeEventMessage { get; internal set; }

		[ProtoMember(2)]
		// expansionId of the expansion to be fertilized
		public int expansionId;

		[ProtoMember(3)]
		// cost for fertilizing the expansion
		public int proratedFertilizeCost;

		public FertilizeExpansionChangeEventMessage()
			: base()
		{
		}
		
		public FertilizeExpansionChangeEventMessage(int expansionId, int proratedFertilizeCost)
			: this()
		{
			this.ChangeEventMessage = new ChangeEventMessage();
			this.expansionId = expansionId;
			this.proratedFertilizeCost = proratedFertilizeCost;
		}
	}
}
