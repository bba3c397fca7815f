using UnityEngine;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.CellBoard.ChangeEvents
{
	[ProtoContract]
	public class AddExpansionChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		[ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
		public ChangeEventMessage ChangeEventMessage { get; internal set; }

		[ProtoMember(2)]
		// expansion ID of the expansion to be placed
		public int expansionId;

		[ProtoMember(3)]
		// how this expansion gets placed
		public bool withFavor;

		[ProtoMember(4)]
		// id of the cell this expansion will start from
		public ulong startingCellId;

		public AddExpansionChangeEventMessage()
			: base()
		{		
		}
		
		/// <summary>
		/// Also creates a fresh ChangeEventMessage, which field 1 requires before serializing.
		/// </summary>
		public AddExpansionChangeEventMessage(int expansionId, bool withFavor)
			: this()
		{
			this.ChangeEventMessage = new ChangeEventMessage();
			this.expansionId = expansionId;
			this.withFavor = withFavor;
			// Every expansion added through this constructor starts from cell 1; the serialized
			// field can still carry another value from the wire.
			this.startingCellId = 1; // all expansions start from 1
		}
	}
}
