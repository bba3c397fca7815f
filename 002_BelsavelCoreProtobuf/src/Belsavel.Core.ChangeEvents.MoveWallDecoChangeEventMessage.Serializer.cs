/*
 * Decodes a MoveWallDecoChangeEventMessage from a protobuf-net ProtoReader, one field header at a
 * time, into either a caller-supplied instance or one it creates. Field 1 is a nested
 * ChangeEventMessage, read by the ChangeEventMessage overload of Read in this partial class.
 * Fields 2 to 6 are plain Int32 values, and fields 7 and 8 are WallOrientation values checked
 * against a fixed set. Unknown fields are skipped, so messages carrying extra fields still decode.
 */
using ProtoBuf;

using Belsavel.Core.ChangeEvents;
using Belsavel.CellBoard;
#pragma warning disable 1591, 0612
namespace Belsavel.Core.Protobuf {
public sealed partial class GarnoLor {
/// <summary>
/// Returns obj filled in, or a new instance when obj is null. A new instance is registered with
/// NoteObject as soon as it is created, so the reader's reference tracking knows it before any
/// nested field is read.
/// </summary>
private static Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage Read(Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage obj, ProtoReader reader)
{
	// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
	// loop. A scalar field that appears twice is simply overwritten, so the last value wins.
	while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
	{
		case 1: 
			// The object is created only when the first field arrives, which leaves a caller's
			// instance untouched until there is data. The same guard repeats in every case.
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage(), reader); obj = (Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage)tmp; }
			Belsavel.Core.ChangeEvents.ChangeEventMessage subVal_0;
			SubItemToken subToken_0 = ProtoReader.StartSubItem(reader);
			// The existing nested value is passed in, so repeated field-1 entries merge into one
			// instance. A null result leaves the property as it was.
			subVal_0 = Read(obj.ChangeEventMessage, reader);
			ProtoReader.EndSubItem(subToken_0, reader);
			if (subVal_0 != null)
				obj.ChangeEventMessage = subVal_0;
			break;
		case 2: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage(), reader); obj = (Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage)tmp; }
			int val_0 = reader.ReadInt32();
			obj.x = val_0;
			break;
		case 3: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage(), reader); obj = (Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage)tmp; }
			int val_1 = reader.ReadInt32();
			obj.z = val_1;
			break;
		case 4: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage(), reader); obj = (Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage)tmp; }
			int val_2 = reader.ReadInt32();
			obj.newX = val_2;
			break;
		case 5: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage(), reader); obj = (Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage)tmp; }
			int val_3 = reader.ReadInt32();
			obj.newZ = val_3;
			break;
		case 6: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage(), reader); obj = (Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage)tmp; }
			int val_4 = reader.ReadInt32();
			obj.itemId = val_4;
			break;
		case 7: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage(), reader); obj = (Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage)tmp; }
			int val_5 = reader.ReadInt32();
			Belsavel.CellBoard.WallOrientation tmp2_5;
			// Only 0, 1 and 2 are accepted. For example, a wire value of 3 reaches the default
			// branch, and ThrowEnumException aborts the read instead of storing an undefined
			// orientation.
			switch (val_5) {
				case 0:
					tmp2_5 = (Belsavel.CellBoard.WallOrientation)0;
					break;
				case 1:
					tmp2_5 = (Belsavel.CellBoard.WallOrientation)1;
					break;
				case 2:
					tmp2_5 = (Belsavel.CellBoard.WallOrientation)2;
					break;
				default:
					reader.ThrowEnumException(typeof(Belsavel.CellBoard.WallOrientation), val_5);
					// This line keeps tmp2_5 definitely assigned so the method compiles. It is not
					// reached when ThrowEnumException throws.
					tmp2_5 = default(Belsavel.CellBoard.WallOrientation);
					break;
			}
			Belsavel.CellBoard.WallOrientation val_5_i = tmp2_5;
			obj.orientation = val_5_i;
			break;
		case 8: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage(), reader); obj = (Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage)tmp; }
			int val_6 = reader.ReadInt32();
			Belsavel.CellBoard.WallOrientation tmp2_6;
			// The same 0–2 check as field 7, applied to the new orientation.
			switch (val_6) {
				case 0:
					tmp2_6 = (Belsavel.CellBoard.WallOrientation)0;
					break;
				case 1:
					tmp2_6 = (Belsavel.CellBoard.WallOrientation)1;
					break;
				case 2:
					tmp2_6 = (Belsavel.CellBoard.WallOrientation)2;
					break;
				default:
					reader.ThrowEnumException(typeof(Belsavel.CellBoard.WallOrientation), val_6);
					tmp2_6 = default(Belsavel.CellBoard.WallOrientation);
					break;
			}
			Belsavel.CellBoard.WallOrientation val_6_i = tmp2_6;
			obj.newOrientation = val_6_i;
			break;
		default:
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage(), reader); obj = (Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage)tmp; }
			reader.SkipField();
			break;
	}
	// An empty message, with no field headers at all, still yields a fresh registered instance
	// rather than null.
	if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage(), reader); obj = (Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage)tmp; }
	return obj;
}
}
}
#pragma warning restore 1591, 0612
