/*
 * Writes and reads a NotificationSettingsChangeEventMessage as two optional length-delimited
 * sub-messages. Field 1 carries the ChangeEventMessage part, and field 2 carries the
 * NotificationSettingsMessage, whose Write overload is in this same partial class. Write emits a
 * field only when its value is non-null, and Read decodes each field through the matching Read
 * overload. A message with both parts null therefore round-trips to an object whose parts stay
 * null.
 */
using System;
using ProtoBuf;

using Belsavel.Core.GameContext;
using Belsavel.Core.ChangeEvents;
#pragma warning disable 1591, 0612
namespace Belsavel.Core.Protobuf {
public sealed partial class GarnoLor {
private static void Write(Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage obj, ProtoWriter writer) {
    // The type must match exactly. A subclass instance makes ThrowUnexpectedSubtype throw, because
    // only this type's fields would be written.
    if ((object)obj.GetType() != (object)typeof (Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage), obj.GetType());
	Belsavel.Core.ChangeEvents.ChangeEventMessage val_0 = obj.ChangeEventMessage;
	if (val_0 != null)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
		// StartSubItem and EndSubItem must bracket the nested Write so that the writer can emit
		// the length prefix for the sub-message.
		SubItemToken token_0 = ProtoWriter.StartSubItem(val_0, writer);
		Write(val_0, writer);
		ProtoWriter.EndSubItem(token_0, writer);
	}
	Belsavel.Core.GameContext.NotificationSettingsMessage val_1 = obj.settingsMessage;
	if (val_1 != null)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		SubItemToken token_1 = ProtoWriter.StartSubItem(val_1, writer);
		Write(val_1, writer);
		ProtoWriter.EndSubItem(token_1, writer);
	}
}

private static Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage Read(Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage obj, ProtoReader reader)
{
	while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
	{
		case 1: 
			// The object is created lazily on the first field. The final guard below covers an
			// empty message.
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage(), reader); obj = (Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage)tmp; }
			Belsavel.Core.ChangeEvents.ChangeEventMessage subVal_0;
			SubItemToken subToken_0 = ProtoReader.StartSubItem(reader);
			subVal_0 = Read(obj.ChangeEventMessage, reader);
			ProtoReader.EndSubItem(subToken_0, reader);
			if (subVal_0 != null)
				obj.ChangeEventMessage = subVal_0;
			break;
		case 2: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage(), reader); obj = (Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage)tmp; }
			Belsavel.Core.GameContext.NotificationSettingsMessage subVal_1;
			SubItemToken subToken_1 = ProtoReader.StartSubItem(reader);
			// The existing settingsMessage is passed in, so a repeated field 2 merges into it
			// instead of replacing it.
			subVal_1 = Read(obj.settingsMessage, reader);
			ProtoReader.EndSubItem(subToken_1, reader);
			if (subVal_1 != null)
				obj.settingsMessage = subVal_1;
			break;
		default:
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage(), reader); obj = (Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage)tmp; }
			reader.SkipField();
			break;
	}
	if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage(), reader); obj = (Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage)tmp; }
	return obj;
}
}
}
#pragma warning restore 1591, 0612
