/*
 * Encodes and decodes several game message types in the protobuf wire format, one hand-written
 * Write/Read pair per type, dispatched by overload on the message type. Write emits field headers
 * and values in ascending field-number order. Write nests child messages as length-delimited
 * sub-items between StartSubItem and EndSubItem. Each Read loops over field headers until the
 * current message ends, lazily creating the target object and skipping unknown field numbers.
 * Nested messages are read by calling the matching Read overload between StartSubItem and
 * EndSubItem, so the reader's position state is shared across the recursive calls and each Start
 * must be paired with its End.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf {
    public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Fills a Vector3Message from the reader, reusing the passed instance when one is given so
        /// decoding can merge into an existing object; otherwise a new one is created.
        /// </summary>
        private static global::Belsavel.Core.Protobuf.Vector3Message Read(global::Belsavel.Core.Protobuf.Vector3Message instance, global::ProtoBuf.ProtoReader source) {
            int num;
            // ReadFieldHeader returns a positive field number for each field and 0 once the
            // current message or sub-item is exhausted, which ends the loop.
            while((num = source.ReadFieldHeader()) > 0)
                switch (num) {
                    case 1:
                        {
                            // The instance is created only when the first field arrives, which
                            // keeps a caller-supplied object untouched until there is data to
                            // merge into it.
                            if (instance == null) {
                                instance = new global::Belsavel.Core.Protobuf.Vector3Message();
                                // NoteObject registers the new object with the reader so
                                // protobuf-net's object tracking can resolve references to it.
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // ReadSingle reads a 32-bit float; if field 1 appears twice, the later
                            // value overwrites the earlier one.
                            instance.x = source.ReadSingle();
                        }
                        continue;
                    case 2:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.Core.Protobuf.Vector3Message();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.y = source.ReadSingle();
                        }
                        continue;
                    case 3:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.Core.Protobuf.Vector3Message();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.z = source.ReadSingle();
                        }
                        continue;
                    // Unknown field numbers are skipped rather than rejected, so a message
                    // carrying extra fields still decodes its known ones.
                    default:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.Core.Protobuf.Vector3Message();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.SkipField();
                        }
                        continue;
                }
            // A message with no fields at all, or a zero-length sub-item, still yields a
            // default-constructed instance rather than null.
            if (instance == null) {
                instance = new global::Belsavel.Core.Protobuf.Vector3Message();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }


        /// <summary>
        /// Serializes a WallDecorationMessage as three varint fields. Every field is written on
        /// each call, including zeros, since there is no default-value check.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.WallDecorationMessage instance, global::ProtoBuf.ProtoWriter dest) {
            // Only the exact type is accepted; a derived instance throws here instead of being
            // written with its extra data silently dropped.
            if (((global::System.Object)instance).GetType() != typeof(global::Belsavel.CellBoard.WallDecorationMessage))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.WallDecorationMessage), ((global::System.Object)instance).GetType());
            {
                int value = instance.itemId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            {
                int value = instance.heightIndex;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            {
                // startTime is a 64-bit value, so it goes through WriteInt64; a 32-bit write would
                // truncate it.
                long value = instance.startTime;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(value, dest);
            }
        }

        /// <summary>
        /// Mirror of the WallDecorationMessage writer: field 1 maps to itemId, field 2 to
        /// heightIndex and field 3 to startTime. Any field absent from the input leaves the
        /// instance's current value as it was.
        /// </summary>
        private static global::Belsavel.CellBoard.WallDecorationMessage Read(global::Belsavel.CellBoard.WallDecorationMessage instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
                switch (num) {
                    case 1:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.CellBoard.WallDecorationMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.itemId = source.ReadInt32();
                        }
                        continue;
                    case 2:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.CellBoard.WallDecorationMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.heightIndex = source.ReadInt32();
                        }
                        continue;
                    case 3:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.CellBoard.WallDecorationMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // ReadInt64 matches the WriteInt64 used for field 3, so values beyond
                            // the int range round-trip intact.
                            instance.startTime = source.ReadInt64();
                        }
                        continue;
                    default:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.CellBoard.WallDecorationMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.SkipField();
                        }
                        continue;
                }
            if (instance == null) {
                instance = new global::Belsavel.CellBoard.WallDecorationMessage();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }


        /// <summary>
        /// Writes each element of walls as its own length-delimited field 1 entry, in list order. A
        /// null list and an empty list produce the same bytes: no field 1 at all.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.WallFeatureMessage instance, global::ProtoBuf.ProtoWriter dest) {
            if (((global::System.Object)instance).GetType() != typeof(global::Belsavel.CellBoard.WallFeatureMessage))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.WallFeatureMessage), ((global::System.Object)instance).GetType());
            if (instance.walls != null)
                foreach (global::Belsavel.CellBoard.WallMessage subItem in instance.walls) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                    // after the nested Write has emitted the child's fields.
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
        }

        /// <summary>
        /// Rebuilds walls from the field 1 entries, handing each one to the WallMessage Read
        /// overload.
        /// </summary>
        private static global::Belsavel.CellBoard.WallFeatureMessage Read(global::Belsavel.CellBoard.WallFeatureMessage instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
                switch (num) {
                    case 1:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.CellBoard.WallFeatureMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // A fresh list is made on each entry to this case, so any list already
                            // on a supplied instance is replaced, not appended to.
                            List<global::Belsavel.CellBoard.WallMessage> newList = null;
                            if (newList == null)
                                newList = new List<global::Belsavel.CellBoard.WallMessage>();
                            // The current field number is kept so the loop below can keep
                            // consuming consecutive entries with the same number.
                            int field = source.FieldNumber;
                            // The first element's header was already consumed by ReadFieldHeader,
                            // so the body runs once before any further header is checked.
                            do {
                                global::Belsavel.CellBoard.WallMessage subItem = null;
                                var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                { subItem = Read(subItem, source); };
                                global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                                // TryReadFieldHeader only consumes the next header if it is field
                                // 1 again. Otherwise it leaves the header for the outer loop, so a
                                // run of three walls is read in one pass of this case.
                                newList.Add(subItem);
                            } while(source.TryReadFieldHeader(field));
                            // If field 1 entries come in two separate runs split by another field,
                            // the second run's list replaces the first.
                            instance.walls = newList;
                        }
                        continue;
                    default:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.CellBoard.WallFeatureMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.SkipField();
                        }
                        continue;
                }
            if (instance == null) {
                instance = new global::Belsavel.CellBoard.WallFeatureMessage();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }


        /// <summary>
        /// Writes a WallMessage's four integer fields unconditionally, then the optional nested
        /// decoration as field 5.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.WallMessage instance, global::ProtoBuf.ProtoWriter dest) {
            if (((global::System.Object)instance).GetType() != typeof(global::Belsavel.CellBoard.WallMessage))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.WallMessage), ((global::System.Object)instance).GetType());
            {
                int value = instance.itemId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            {
                // x and z are integer grid values here, unlike the float components read for
                // Vector3Message.
                int value = instance.x;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            {
                int value = instance.z;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            {
                // Under protobuf varint rules a negative int32 such as a rotation of -90 is
                // sign-extended and takes ten bytes on the wire.
                int value = instance.rotation;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            // Field 5 is emitted only when decoration is set. A reader therefore sees no field 5
            // and keeps whatever decoration its instance already had.
            if (instance.decoration != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(instance.decoration, dest);
                Write(instance.decoration, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }

        /// <summary>
        /// Reads a WallMessage. Integer fields 1 to 4 overwrite their targets, and field 5 is
        /// merged into the nested decoration.
        /// </summary>
        private static global::Belsavel.CellBoard.WallMessage Read(global::Belsavel.CellBoard.WallMessage instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
                switch (num) {
                    case 1:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.CellBoard.WallMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.itemId = source.ReadInt32();
                        }
                        continue;
                    case 2:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.CellBoard.WallMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.x = source.ReadInt32();
                        }
                        continue;
                    case 3:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.CellBoard.WallMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.z = source.ReadInt32();
                        }
                        continue;
                    case 4:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.CellBoard.WallMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.rotation = source.ReadInt32();
                        }
                        continue;
                    case 5:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.CellBoard.WallMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // The existing decoration is passed down, so repeated field 5 entries
                            // merge into one WallDecorationMessage instead of each replacing the
                            // last.
                            var subItem = instance.decoration;
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            { subItem = Read(subItem, source); };
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            // The decoration Read always returns an instance, including for an
                            // empty sub-item, so this assignment takes place on every field 5.
                            if (subItem != null)
                                instance.decoration = subItem;
                        }
                        continue;
                    default:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.CellBoard.WallMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.SkipField();
                        }
                        continue;
                }
            if (instance == null) {
                instance = new global::Belsavel.CellBoard.WallMessage();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }


        /// <summary>
        /// Writes one reward entry: item id, quantity and an unlock flag, all as varints and all
        /// written even when zero or false.
        /// </summary>
        private static void Write(global::Belsavel.WorldEvent.WorldEventItemRewardMessage instance, global::ProtoBuf.ProtoWriter dest) {
            if (((global::System.Object)instance).GetType() != typeof(global::Belsavel.WorldEvent.WorldEventItemRewardMessage))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.WorldEvent.WorldEventItemRewardMessage), ((global::System.Object)instance).GetType());
            {
                int value = instance.itemId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            {
                int value = instance.itemQuantity;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            {
                // WriteBoolean encodes the flag as a varint 1 or 0.
                bool value = instance.isUnlock;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(value, dest);
            }
        }

        /// <summary>
        /// Reads a WorldEventItemRewardMessage field by field. This is the element reader that the
        /// reward lists of WorldEventMessage depend on.
        /// </summary>
        private static global::Belsavel.WorldEvent.WorldEventItemRewardMessage Read(global::Belsavel.WorldEvent.WorldEventItemRewardMessage instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
                switch (num) {
                    case 1:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.WorldEvent.WorldEventItemRewardMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.itemId = source.ReadInt32();
                        }
                        continue;
                    case 2:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.WorldEvent.WorldEventItemRewardMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.itemQuantity = source.ReadInt32();
                        }
                        continue;
                    case 3:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.WorldEvent.WorldEventItemRewardMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Any nonzero varint in field 3 is read back as true by ReadBoolean.
                            instance.isUnlock = source.ReadBoolean();
                        }
                        continue;
                    default:
                        {
                            if (instance == null) {
                                instance = new global::Belsavel.WorldEvent.WorldEventItemRewardMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.SkipField();
                        }
                        continue;
                }
            if (instance == null) {
                instance = new global::Belsavel.WorldEvent.WorldEventItemRewardMessage();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }


        /// <summary>
        /// Serializes a WorldEventMessage across field numbers 1 to 18, in order. Scalars are
        /// always written, repeated fields are written one entry per element, and strings are
        /// written only when non-null.
        /// </summary>
        private static void Write(global::Belsavel.WorldEvent.WorldEventMessage instance, global::ProtoBuf.ProtoWriter dest) {
            if (((global::System.Object)instance).GetType() != typeof(global::Belsavel.WorldEvent.WorldEventMessage))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.WorldEvent.WorldEventMessage), ((global::System.Object)instance).GetType());
            {
                int value = instance.id;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            {
                int value = instance.itemId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            {
                int value = instance.taskType;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            {
                int value = instance.minLevel;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            {
                // startTime, endAccumulationTime at field 6 and endRewardTime at field 11 all use
                // 64-bit writes.
                long value = instance.startTime;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(value, dest);
            }
            {
                long value = instance.endAccumulationTime;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(value, dest);
            }
            // Thresholds are written unpacked, one field 7 header per element, so a list of 100
            // and 250 becomes two separate field 7 varints rather than one packed block.
            if (instance.userThresholds != null)
                foreach (int value in instance.userThresholds) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                }
            if (instance.userRewards != null)
                foreach (global::Belsavel.WorldEvent.WorldEventItemRewardMessage subItem in instance.userRewards) {
                    // Null reward elements are skipped, so a list holding three rewards and one
                    // null encodes three field 8 entries.
                    if (subItem == null)
                        continue;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            // instantCompleteFavorSchedule follows the same unpacked layout under field 9; a null
            // or empty list writes nothing.
            if (instance.instantCompleteFavorSchedule != null)
                foreach (int value in instance.instantCompleteFavorSchedule) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                }
            {
                // entryCount sits between the repeated fields but is always written, so a zero
                // count is still present on the wire.
                int value = instance.entryCount;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            {
                long value = instance.endRewardTime;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(value, dest);
            }
            // communityThresholds and communityRewards below repeat the user layout under fields
            // 12 and 13, including skipping null rewards.
            if (instance.communityThresholds != null)
                foreach (int value in instance.communityThresholds) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                }
            if (instance.communityRewards != null)
                foreach (global::Belsavel.WorldEvent.WorldEventItemRewardMessage subItem in instance.communityRewards) {
                    if (subItem == null)
                        continue;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            // A null string is omitted entirely, while an empty string is written as a zero-length
            // field, so the two remain distinguishable to a reader.
            if (instance.eventName != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.eventName, dest);
            }
            if (instance.worldEventDescriptionText != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.worldEventDescriptionText, dest);
            }
            if (instance.headerImageName != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.headerImageName, dest);
            }
            if (instance.backgroundImageName != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.backgroundImageName, dest);
            }
            // Field 18 is still emitted whenever subHeaderText_DEPRECATED is non-null, so its
            // field number stays part of the wire format.
            if (instance.subHeaderText_DEPRECATED != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.subHeaderText_DEPRECATED, dest);
            }
        }
    }
}
