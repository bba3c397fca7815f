using ProtoBuf;

using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	/// <summary>
	/// A loot change event.
	/// </summary>
	[ProtoContract]
	public class LootChangeEventMessage : ProtobufMessage, IChangeEvent 
	{
		[ProtoMember(3)]
		public IntToIntDictionaryMessage lootDropIds;
		
		// This supports deserialization
		public LootChangeEventMessage()
		{
		}
		
		/// Constructor:  message is a ISerializableByteArray, which gets copied into "wrappedChangeEventMessage"
		public LootChangeEventMessage(IChangeEvent message) 
		{
			// The cast throws InvalidCastException when the event does not also implement
			// ISerializableByteArray.
			wrappedChangeEventMessage = new SelfDescribingProtobufMessage((ISerializableByteArray) message);
			// A fresh, empty ChangeEventMessage is created; nothing from the wrapped event is
			// copied into it.
			this.ChangeEventMessage = new ChangeEventMessage();
		}

		/// <summary>
		/// Field 1 is required, so serializing an instance built with the parameterless
		/// constructor, where this is still null, fails.
		/// </summary>
		[ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
		public ChangeEventMessage ChangeEventMessage { get; internal set; }
		
		/// The wrapped change event that caused this change.
		[ProtoMember(2, IsRequired=true)]
		public SelfDescribingProtobufMessage wrappedChangeEventMessage { get; set; }
	}
}
