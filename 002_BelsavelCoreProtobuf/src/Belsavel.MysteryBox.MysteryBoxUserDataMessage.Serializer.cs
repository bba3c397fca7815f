/*
 * Writes and reads a MysteryBoxUserDataMessage made of three Variant fields: lastFreePlay as Int64
 * on field 1, and numFreeTimesPlayed and numPaidTimesPlayed as Int32 on fields 2 and 3. Write
 * always emits all three, zeros included. Read applies the fields in whatever order they arrive,
 * and the last occurrence of a field wins.
 */
using ProtoBuf;

using Belsavel.MysteryBox;
#pragma warning disable 1591, 0612
namespace Belsavel.Core.Protobuf {
public sealed partial class GarnoLor {
private static void Write(Belsavel.MysteryBox.MysteryBoxUserDataMessage obj, ProtoWriter writer) {
    if ((object)obj.GetType() != (object)typeof (Belsavel.MysteryBox.MysteryBoxUserDataMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Belsavel.MysteryBox.MysteryBoxUserDataMessage), obj.GetType());
	// Field 1 is 64-bit on both sides: WriteInt64 here and ReadInt64 in Read must stay paired.
	long val_0 = obj.lastFreePlay;
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
	ProtoWriter.WriteInt64(val_0, writer);
	int val_1 = obj.numFreeTimesPlayed;
	ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val_1, writer);
	int val_2 = obj.numPaidTimesPlayed;
	ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val_2, writer);
}

/// <summary>
/// A null obj is replaced by a new NoteObject-registered instance, created on the first field or
/// after the loop if the message has no fields. The result is therefore never null.
/// </summary>
private static Belsavel.MysteryBox.MysteryBoxUserDataMessage Read(Belsavel.MysteryBox.MysteryBoxUserDataMessage obj, ProtoReader reader)
{
	while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
	{
		case 1: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxUserDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxUserDataMessage)tmp; }
			long val_0 = reader.ReadInt64();
			obj.lastFreePlay = val_0;
			break;
		case 2: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxUserDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxUserDataMessage)tmp; }
			int val_1 = reader.ReadInt32();
			obj.numFreeTimesPlayed = val_1;
			break;
		case 3: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxUserDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxUserDataMessage)tmp; }
			int val_2 = reader.ReadInt32();
			obj.numPaidTimesPlayed = val_2;
			break;
		default:
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxUserDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxUserDataMessage)tmp; }
			// Unmapped field numbers, such as any above 3, are skipped so that extra data does not
			// stop decoding.
			reader.SkipField();
			break;
	}
	if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxUserDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxUserDataMessage)tmp; }
	return obj;
}
}
}
#pragma warning restore 1591, 0612
