using Belsavel.Core.Protobuf;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.Game.ChangeEvents
{
	/// Update babies seen on the server
	[ProtoBuf.ProtoContract]
	public class UpdateNewBabiesSeenChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		/// <summary>
		/// Marked as required, so it is always written even when left at its default.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "changeEventMessage")]
		public ChangeEventMessage ChangeEventMessage { get; private set; }
		
		/// Id of babies and whether they've seen the dialog or not
		[ProtoBuf.ProtoMember(2)]
		public IntToIntDictionaryMessage babyIdToDialogSeenFlagMap;
		
		public UpdateNewBabiesSeenChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
