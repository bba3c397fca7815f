/*
 * Encodes and decodes five game message types to and from the protobuf wire format by hand, as
 * static Write and Read overloads on the GarnoLor type model. Each Write emits its fields in
 * field-number order. For a nested message, Write calls the overload for that type between
 * StartSubItem and EndSubItem, which puts a length prefix in front of the nested bytes. Each Read
 * loops over field headers until the reader reports the end of the current message or sub-item. It
 * creates the target object only when needed and merges incoming fields into any object passed in.
 * GroundMessage reads and writes its blocks through the GroundBlockMessage pair, and the
 * change-event messages call the overloads for their embedded base messages.
 */
namespace Belsavel.Core.Protobuf {
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    using ProtoBuf.Meta;
    using Belsavel.CellBoard;
    using Belsavel.Core.ChangeEvents;
    using Belsavel.Items.ChangeEvents;
    using Belsavel.Social.ChangeEvents;

    public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Serializes a GrantRewardedVideoAdsRewardChangeEventMessage as fields 1 to 11. Each
        /// header number here must stay equal to the branch number in the matching Read below. If
        /// they differ, values are decoded into the wrong members, or dropped by SkipField when no
        /// branch matches.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage obj, ProtoBuf.ProtoWriter writer) {
            // message
            if (((object)obj).GetType() != typeof(Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage)) {
                // Only the exact type is accepted and an instance of any subclass throws here,
                // because the fields written below are only those declared for this type.
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage), ((object)obj).GetType());
            }
            Belsavel.Core.ChangeEvents.ChangeEventMessage tmpChangeEventMessage = obj.ChangeEventMessage;
            // When the nested message is null, field 1 is omitted entirely rather than written as
            // an empty sub-item. Read then leaves ChangeEventMessage at whatever value the object
            // already had.
            if (tmpChangeEventMessage != null) {
                // required message ChangeEventMessage
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-delimited field whose length is filled in by
                // EndSubItem once the nested Write has finished. The three calls must stay paired
                // and in this order. The key written just before is (1 << 3) | 2 = 0x0A.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmpChangeEventMessage, writer);
                // Overload resolution picks the Write for ChangeEventMessage from the static type
                // of the local, not this method, so no recursion into the same overload occurs.
                Write(tmpChangeEventMessage, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            string tmpRewardType = obj.rewardType;
            // Only a null reference is skipped, so a null string and an absent field decode the
            // same way.
            if (tmpRewardType != null) {
                // required string rewardType
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmpRewardType, writer);
            }
            // Integer fields are written unconditionally, even when zero, so each of fields 3 to
            // 11 is present in every encoding. As a varint, a value of 5 becomes key 0x18, which
            // is (3 << 3) | 0, followed by the byte 0x05. A value of 300 needs two bytes, 0xAC
            // 0x02.
            int tmpRewardId = obj.rewardId;
            // required uint32 rewardId
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            // The member is an int written with WriteInt32, so a negative value is sign-extended
            // and takes ten bytes as a varint.
            ProtoBuf.ProtoWriter.WriteInt32(tmpRewardId, writer);
            int tmpQuantity = obj.quantity;
            // required uint32 quantity
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpQuantity, writer);
            int tmpBucketId = obj.bucketId;
            // required uint32 bucketId
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpBucketId, writer);
            string tmpRewardCode = obj.rewardCode;
            if (tmpRewardCode != null) {
                // required string rewardCode
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmpRewardCode, writer);
            }
            int tmpPlacementId = obj.placementId;
            // required uint32 placementId
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpPlacementId, writer);
            // Fields 8 to 11 follow the same unconditional varint pattern; field 9's key, for
            // example, is (9 << 3) | 0 = 0x48.
            int tmpSequenceId = obj.sequenceId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpSequenceId, writer);
            int tmpStartTimestamp = obj.startTimestamp;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpStartTimestamp, writer);
            int tmpSequenceIndex = obj.sequenceIndex;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpSequenceIndex, writer);
            int tmpRewardTime = obj.rewardTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpRewardTime, writer);
        }

        /// <summary>
        /// Decodes into obj, or into a new instance when obj is null, and returns the result, which
        /// is never null. Fields absent from the input keep obj's existing values, so passing an
        /// existing object merges into it rather than resetting it.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage Read(Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage obj, ProtoBuf.ProtoReader reader) {
            // message
            int tmpHeader;
            // ReadFieldHeader yields the next field number and returns zero once the current
            // message or sub-item is exhausted, which ends the loop. Fields may arrive in any
            // order or more than once. A repeated scalar overwrites the earlier value.
            while ((tmpHeader = reader.ReadFieldHeader()) > 0) {
                if (tmpHeader == 1) {
                    // required message ChangeEventMessage
                    if (obj == null) {
                        // The instance is created only when a field is actually seen. NoteObject
                        // registers it with the reader right after construction, before any nested
                        // read can run. Every branch below repeats this same block.
                        Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // The current nested value is handed to the nested Read as its target, and the
                    // object that Read returns is then stored on obj.
                    Belsavel.Core.ChangeEvents.ChangeEventMessage tmpChangeEventMessage = obj.ChangeEventMessage;
                    // StartSubItem reads the length prefix and limits the nested Read to those
                    // bytes. EndSubItem closes that limit and returns to the outer message, so
                    // both must wrap the nested call.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    tmpChangeEventMessage = Read(tmpChangeEventMessage, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // The result is assigned only when non-null, so a null result leaves the
                    // existing member in place.
                    if (tmpChangeEventMessage != null) {
                        obj.ChangeEventMessage = tmpChangeEventMessage;
                    }
                    continue;
                }
                if (tmpHeader == 2) {
                    // required string rewardType
                    if (obj == null) {
                        Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // ReadString decodes the length-prefixed UTF-8 bytes of field 2. The following
                    // null check means that obj keeps its previous rewardType when no string comes
                    // back.
                    string tmpRewardType = reader.ReadString();
                    if (tmpRewardType != null) {
                        obj.rewardType = tmpRewardType;
                    }
                    continue;
                }
                if (tmpHeader == 3) {
                    // required uint32 rewardId
                    if (obj == null) {
                        Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // ReadInt32 reverses WriteInt32, so a ten-byte varint produced from a negative
                    // int decodes back to that same negative value.
                    int tmpRewardId = reader.ReadInt32();
                    obj.rewardId = tmpRewardId;
                    continue;
                }
                if (tmpHeader == 4) {
                    // required uint32 quantity
                    if (obj == null) {
                        Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int tmpQuantity = reader.ReadInt32();
                    obj.quantity = tmpQuantity;
                    continue;
                }
                if (tmpHeader == 5) {
                    // required uint32 bucketId
                    if (obj == null) {
                        Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int tmpBucketId = reader.ReadInt32();
                    obj.bucketId = tmpBucketId;
                    continue;
                }
                if (tmpHeader == 6) {
                    // required string rewardCode
                    if (obj == null) {
                        Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // Same null-guarded assignment as rewardType, applied to field 6.
                    string tmpRewardCode = reader.ReadString();
                    if (tmpRewardCode != null) {
                        obj.rewardCode = tmpRewardCode;
                    }
                    continue;
                }
                if (tmpHeader == 7) {
                    // required uint32 placementId
                    if (obj == null) {
                        Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int tmpPlacementId = reader.ReadInt32();
                    obj.placementId = tmpPlacementId;
                    continue;
                }
                if (tmpHeader == 8) {
                    if (obj == null) {
                        Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // Fields 8 to 11 are plain int assignments with no null check, since value
                    // types cannot be null.
                    int tmpSequenceId = reader.ReadInt32();
                    obj.sequenceId = tmpSequenceId;
                    continue;
                }
                if (tmpHeader == 9) {
                    if (obj == null) {
                        Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int tmpStartTimestamp = reader.ReadInt32();
                    obj.startTimestamp = tmpStartTimestamp;
                    continue;
                }
                if (tmpHeader == 10) {
                    if (obj == null) {
                        Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int tmpSequenceIndex = reader.ReadInt32();
                    obj.sequenceIndex = tmpSequenceIndex;
                    continue;
                }
                if (tmpHeader == 11) {
                    if (obj == null) {
                        Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int tmpRewardTime = reader.ReadInt32();
                    obj.rewardTime = tmpRewardTime;
                    continue;
                }
                // Any field number not handled above is skipped according to its wire type. The
                // object is still created first, so input made only of such fields still yields a
                // new instance.
                if (obj == null) {
                    Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                reader.SkipField();
            }
            // This point is reached when the input held no fields at all, such as a zero-length
            // sub-item. A fresh instance is returned in place of null.
            if (obj == null) {
                Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            return obj;
        }

        /// <summary>
        /// Serializes a GrantScheduledItemChangeEventMessage as the nested base message in field 1,
        /// the string scheduleKey in field 2, and three ints in fields 3 to 5. The field numbers
        /// must match the Read that follows.
        /// </summary>
        private static void Write(Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage obj, ProtoBuf.ProtoWriter writer) {
            // message
            if (((object)obj).GetType() != typeof(Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage), ((object)obj).GetType());
            }
            Belsavel.Core.ChangeEvents.ChangeEventMessage tmpChangeEventMessage = obj.ChangeEventMessage;
            // As with the other change events, a null base message omits field 1 entirely.
            if (tmpChangeEventMessage != null) {
                // required message ChangeEventMessage
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmpChangeEventMessage, writer);
                Write(tmpChangeEventMessage, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            string tmpScheduleKey = obj.scheduleKey;
            // A null scheduleKey omits field 2; any non-null string is written with its length
            // prefix.
            if (tmpScheduleKey != null) {
                // required string scheduleKey
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmpScheduleKey, writer);
            }
            // Fields 3 to 5 are always written, even when zero; thresholdId 7 gives key 0x18 then
            // byte 0x07.
            int tmpThresholdId = obj.thresholdId;
            // required uint32 thresholdId
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpThresholdId, writer);
            int tmpItemId = obj.itemId;
            // required uint32 itemId
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpItemId, writer);
            int tmpQuantity = obj.quantity;
            // required uint32 quantity
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpQuantity, writer);
        }

        /// <summary>
        /// Mirrors the Write above. It allocates lazily, returns a non-null object, and leaves any
        /// member whose field is absent unchanged on a passed-in obj.
        /// </summary>
        private static Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage Read(Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage obj, ProtoBuf.ProtoReader reader) {
            // message
            int tmpHeader;
            // The loop ends when the reader returns zero at the end of the message or sub-item.
            while ((tmpHeader = reader.ReadFieldHeader()) > 0) {
                if (tmpHeader == 1) {
                    // required message ChangeEventMessage
                    if (obj == null) {
                        Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage newObj = new Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // The existing base message, if any, becomes the target of the nested read.
                    Belsavel.Core.ChangeEvents.ChangeEventMessage tmpChangeEventMessage = obj.ChangeEventMessage;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    tmpChangeEventMessage = Read(tmpChangeEventMessage, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (tmpChangeEventMessage != null) {
                        obj.ChangeEventMessage = tmpChangeEventMessage;
                    }
                    continue;
                }
                if (tmpHeader == 2) {
                    // required string scheduleKey
                    if (obj == null) {
                        Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage newObj = new Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // The value is assigned only when ReadString returns non-null, keeping any
                    // earlier scheduleKey otherwise.
                    string tmpScheduleKey = reader.ReadString();
                    if (tmpScheduleKey != null) {
                        obj.scheduleKey = tmpScheduleKey;
                    }
                    continue;
                }
                if (tmpHeader == 3) {
                    // required uint32 thresholdId
                    if (obj == null) {
                        Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage newObj = new Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // Plain int fields take the last value seen if a field number repeats.
                    int tmpThresholdId = reader.ReadInt32();
                    obj.thresholdId = tmpThresholdId;
                    continue;
                }
                if (tmpHeader == 4) {
                    // required uint32 itemId
                    if (obj == null) {
                        Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage newObj = new Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int tmpItemId = reader.ReadInt32();
                    obj.itemId = tmpItemId;
                    continue;
                }
                if (tmpHeader == 5) {
                    // required uint32 quantity
                    if (obj == null) {
                        Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage newObj = new Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int tmpQuantity = reader.ReadInt32();
                    obj.quantity = tmpQuantity;
                    continue;
                }
                // Unhandled fields are skipped, and obj is created first so the return value is
                // never null.
                if (obj == null) {
                    Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage newObj = new Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                reader.SkipField();
            }
            // An input with no fields still yields a fresh default instance.
            if (obj == null) {
                Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage newObj = new Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            return obj;
        }

        /// <summary>
        /// Serializes a GroundBlockMessage as five always-present int fields followed by the
        /// groundTiles list. expansionId, x, z, width and height are written even when zero, and
        /// negatives take ten bytes each.
        /// </summary>
        private static void Write(Belsavel.CellBoard.GroundBlockMessage obj, ProtoBuf.ProtoWriter writer) {
            // message
            if (((object)obj).GetType() != typeof(Belsavel.CellBoard.GroundBlockMessage)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.CellBoard.GroundBlockMessage), ((object)obj).GetType());
            }
            int tmpExpansionId = obj.expansionId;
            // required int32 expansionId
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpExpansionId, writer);
            int tmpX = obj.x;
            // required int32 x
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpX, writer);
            int tmpZ = obj.z;
            // required int32 z
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpZ, writer);
            int tmpWidth = obj.width;
            // required int32 width
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpWidth, writer);
            int tmpHeight = obj.height;
            // required int32 height
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpHeight, writer);
            // Tiles are written unpacked, with one key per element. For example, [1, 2, 3] becomes
            // 0x30 01 0x30 02 0x30 03, where key 0x30 = (6 << 3) | 0. A null or empty list writes
            // nothing for field 6.
            System.Collections.Generic.List<int> tmpGroundTiles = obj.groundTiles;
            if (tmpGroundTiles != null) {
                System.Collections.Generic.List<int> tileList = tmpGroundTiles;
                // The count is captured once before the loop, so the list must not change length
                // while it is being written.
                for (int index = 0, count = tileList.Count; index < count; ++index) {
                    int tmpi = tileList[index];
                    // repeated int32 groundTiles
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(tmpi, writer);
                }
            }
        }

        /// <summary>
        /// Decodes a GroundBlockMessage. It allocates lazily, returns a non-null result, and keeps
        /// the values of absent fields on a passed-in obj.
        /// </summary>
        private static Belsavel.CellBoard.GroundBlockMessage Read(Belsavel.CellBoard.GroundBlockMessage obj, ProtoBuf.ProtoReader reader) {
            // message
            int tmpHeader;
            while ((tmpHeader = reader.ReadFieldHeader()) > 0) {
                if (tmpHeader == 1) {
                    // required int32 expansionId
                    if (obj == null) {
                        Belsavel.CellBoard.GroundBlockMessage newObj = new Belsavel.CellBoard.GroundBlockMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int tmpExpansionId = reader.ReadInt32();
                    obj.expansionId = tmpExpansionId;
                    continue;
                }
                if (tmpHeader == 2) {
                    // required int32 x
                    if (obj == null) {
                        Belsavel.CellBoard.GroundBlockMessage newObj = new Belsavel.CellBoard.GroundBlockMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // x and z are read as signed ints, so negative coordinates round-trip through
                    // their ten-byte varints.
                    int tmpX = reader.ReadInt32();
                    obj.x = tmpX;
                    continue;
                }
                if (tmpHeader == 3) {
                    // required int32 z
                    if (obj == null) {
                        Belsavel.CellBoard.GroundBlockMessage newObj = new Belsavel.CellBoard.GroundBlockMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int tmpZ = reader.ReadInt32();
                    obj.z = tmpZ;
                    continue;
                }
                if (tmpHeader == 4) {
                    // required int32 width
                    if (obj == null) {
                        Belsavel.CellBoard.GroundBlockMessage newObj = new Belsavel.CellBoard.GroundBlockMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int tmpWidth = reader.ReadInt32();
                    obj.width = tmpWidth;
                    continue;
                }
                if (tmpHeader == 5) {
                    // required int32 height
                    if (obj == null) {
                        Belsavel.CellBoard.GroundBlockMessage newObj = new Belsavel.CellBoard.GroundBlockMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int tmpHeight = reader.ReadInt32();
                    obj.height = tmpHeight;
                    continue;
                }
                if (tmpHeader == 6) {
                    if (obj == null) {
                        Belsavel.CellBoard.GroundBlockMessage newObj = new Belsavel.CellBoard.GroundBlockMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // repeated int32 groundTiles
                    System.Collections.Generic.List<int> tmpGroundTiles = null;
                    {
                        // A fresh list is built each time a field-6 entry starts a branch. At the
                        // end of the branch it replaces obj.groundTiles rather than being appended
                        // to it, so only the latest run of tiles is kept.
                        if (tmpGroundTiles == null) {
                            tmpGroundTiles = new System.Collections.Generic.List<int>();
                        }
                        // Both encodings are accepted. The unpacked form is the one Write emits.
                        // In the packed form, one key 0x32, which is (6 << 3) | 2, precedes a byte
                        // length and the raw varints, so [1, 2, 3] arrives as 0x32 03 01 02 03.
                        if (reader.WireType != ProtoBuf.WireType.String) {
                            // The field number is saved so that following headers can be compared
                            // against it.
                            int tmpField = reader.FieldNumber;
                            // The first element's header has already been consumed by the outer
                            // loop. TryReadFieldHeader consumes the next header only when it is
                            // field 6 again, so consecutive unpacked entries collect into one
                            // list. Any other header is left for ReadFieldHeader.
                            do {
                                tmpGroundTiles.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(tmpField));
                        } else {
                            // The packed form is a single sub-item whose length bounds the run of
                            // varints.
                            ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue stays true while bytes remain inside that length;
                            // EndSubItem then returns the reader to the outer message.
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                                tmpGroundTiles.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(tmpToken, reader);
                        }
                    }
                    // The list is never null at this point, so groundTiles is always replaced when
                    // field 6 was seen.
                    if (tmpGroundTiles != null) {
                        obj.groundTiles = tmpGroundTiles;
                    }
                    continue;
                }
                if (obj == null) {
                    Belsavel.CellBoard.GroundBlockMessage newObj = new Belsavel.CellBoard.GroundBlockMessage();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                reader.SkipField();
            }
            if (obj == null) {
                Belsavel.CellBoard.GroundBlockMessage newObj = new Belsavel.CellBoard.GroundBlockMessage();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            return obj;
        }

        /// <summary>
        /// Serializes a GroundMessage as a run of field-1 entries, one per GroundBlockMessage, each
        /// written by the GroundBlockMessage overload. A null or empty groundBlocks list writes
        /// nothing, which Read treats the same as an absent field.
        /// </summary>
        private static void Write(Belsavel.CellBoard.GroundMessage obj, ProtoBuf.ProtoWriter writer) {
            // message
            if (((object)obj).GetType() != typeof(Belsavel.CellBoard.GroundMessage)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.CellBoard.GroundMessage), ((object)obj).GetType());
            }
            System.Collections.Generic.List<Belsavel.CellBoard.GroundBlockMessage> tmpGroundBlocks = obj.groundBlocks;
            if (tmpGroundBlocks != null) {
                System.Collections.Generic.List<Belsavel.CellBoard.GroundBlockMessage> blockList = tmpGroundBlocks;
                // Each element gets its own key 0x0A and length prefix, so list order equals wire
                // order and Read rebuilds the list in the same sequence.
                for (int index = 0, count = blockList.Count; index < count; ++index) {
                    Belsavel.CellBoard.GroundBlockMessage tmpi = blockList[index];
                    // repeated message GroundBlockMessage
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // The sub-item brackets the nested Write; its length is known only after
                    // EndSubItem.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmpi, writer);
                    Write(tmpi, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

        /// <summary>
        /// Decodes a GroundMessage. Its only handled field is the repeated block list; everything
        /// else is skipped.
        /// </summary>
        private static Belsavel.CellBoard.GroundMessage Read(Belsavel.CellBoard.GroundMessage obj, ProtoBuf.ProtoReader reader) {
            // message
            int tmpHeader;
            while ((tmpHeader = reader.ReadFieldHeader()) > 0) {
                if (tmpHeader == 1) {
                    if (obj == null) {
                        Belsavel.CellBoard.GroundMessage newObj = new Belsavel.CellBoard.GroundMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // repeated message GroundBlocks
                    System.Collections.Generic.List<Belsavel.CellBoard.GroundBlockMessage> tmpGroundBlocks = null;
                    {
                        // A new list is started per run of field-1 entries and replaces
                        // obj.groundBlocks rather than extending it.
                        if (tmpGroundBlocks == null) {
                            tmpGroundBlocks = new System.Collections.Generic.List<Belsavel.CellBoard.GroundBlockMessage>();
                        }
                        // Message elements are never packed, so only the repeated-header form is
                        // read. The do-while collects consecutive field-1 entries, and the header
                        // of the first entry was already consumed by the outer loop.
                        int tmpField = reader.FieldNumber;
                        do {
                            System.Collections.Generic.List<Belsavel.CellBoard.GroundBlockMessage> blockList = tmpGroundBlocks;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the GroundBlockMessage Read create a fresh block
                            // per element, so no two entries share an instance. An empty sub-item
                            // still yields a block with default values, never a null entry.
                            Belsavel.CellBoard.GroundBlockMessage block = Read((Belsavel.CellBoard.GroundBlockMessage)null, reader);
                            // EndSubItem must follow each nested Read so the reader is back at the
                            // outer level before TryReadFieldHeader looks for the next entry.
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            blockList.Add(block);
                        } while (reader.TryReadFieldHeader(tmpField));
                    }
                    if (tmpGroundBlocks != null) {
                        obj.groundBlocks = tmpGroundBlocks;
                    }
                    continue;
                }
                if (obj == null) {
                    Belsavel.CellBoard.GroundMessage newObj = new Belsavel.CellBoard.GroundMessage();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                reader.SkipField();
            }
            if (obj == null) {
                Belsavel.CellBoard.GroundMessage newObj = new Belsavel.CellBoard.GroundMessage();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            return obj;
        }

        /// <summary>
        /// Serializes a HarvestCraftChangeEventMessage as an embedded CellChangeEventMessage in
        /// field 1 and the int productItemId in field 2. A null nested message omits field 1, while
        /// field 2 is always written.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage obj, ProtoBuf.ProtoWriter writer) {
            // message
            if (((object)obj).GetType() != typeof(Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage), ((object)obj).GetType());
            }
            Belsavel.Core.ChangeEvents.CellChangeEventMessage tmpCellChangeEventMessage = obj.cellChangeEventMessage;
            if (tmpCellChangeEventMessage != null) {
                // required message cellChangeEventMessage
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmpCellChangeEventMessage, writer);
                // Resolves to the overload for CellChangeEventMessage, a different nested type
                // from the ChangeEventMessage that the other change events here embed.
                Write(tmpCellChangeEventMessage, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // productItemId is always written, even when zero; a value of 42 becomes key 0x10 then
            // byte 0x2A.
            int tmpProductItemId = obj.productItemId;
            // required uint32 productItemId
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpProductItemId, writer);
        }

        /// <summary>
        /// Mirrors the Write above, with lazy allocation, merging into a passed-in obj, and a
        /// non-null return.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage Read(Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage obj, ProtoBuf.ProtoReader reader) {
            // message
            int tmpHeader;
            while ((tmpHeader = reader.ReadFieldHeader()) > 0) {
                if (tmpHeader == 1) {
                    // required message cellChangeEventMessage
                    if (obj == null) {
                        Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // Any existing cell event is passed to its Read as the target, and the
                    // returned object replaces it when non-null.
                    Belsavel.Core.ChangeEvents.CellChangeEventMessage tmpCellChangeEventMessage = obj.cellChangeEventMessage;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The nested Read runs inside the sub-item limits set by StartSubItem and
                    // cleared by EndSubItem.
                    tmpCellChangeEventMessage = Read(tmpCellChangeEventMessage, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (tmpCellChangeEventMessage != null) {
                        obj.cellChangeEventMessage = tmpCellChangeEventMessage;
                    }
                    continue;
                }
                if (tmpHeader == 2) {
                    // required uint32 productItemId
                    if (obj == null) {
                        Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // A repeated field 2 overwrites productItemId with the last value read.
                    int tmpProductItemId = reader.ReadInt32();
                    obj.productItemId = tmpProductItemId;
                    continue;
                }
                if (obj == null) {
                    Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                // Skipped fields still force allocation above, so the result is never null.
                reader.SkipField();
            }
            if (obj == null) {
                Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage newObj = new Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            return obj;
        }

        /// <summary>
        /// Serializes an IgnoreRequestChangeEventMessage as the nested base message in field 1
        /// followed by two repeated string lists in fields 2 and 3. Null lists write nothing for
        /// their field.
        /// </summary>
        private static void Write(Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage obj, ProtoBuf.ProtoWriter writer) {
            // message
            if (((object)obj).GetType() != typeof(Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage), ((object)obj).GetType());
            }
            Belsavel.Core.ChangeEvents.ChangeEventMessage tmpChangeEventMessage = obj.ChangeEventMessage;
            // A null base message leaves field 1 out of the encoding entirely.
            if (tmpChangeEventMessage != null) {
                // required message ChangeEventMessage
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmpChangeEventMessage, writer);
                Write(tmpChangeEventMessage, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            System.Collections.Generic.List<string> tmpRequestIds = obj.requestIds;
            if (tmpRequestIds != null) {
                System.Collections.Generic.List<string> requestIdList = tmpRequestIds;
                // Each string gets its own field-2 key and length prefix, because repeated strings
                // cannot be packed; a list of three ids becomes three separate field-2 entries.
                for (int index = 0, count = requestIdList.Count; index < count; ++index) {
                    string tmpi = requestIdList[index];
                    // repeated string requestIds
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(tmpi, writer);
                }
            }
            // All profileIds follow all requestIds on the wire. The two lists are encoded
            // independently, so their lengths and positions are not tied to each other by this
            // code.
            System.Collections.Generic.List<string> tmpProfileIds = obj.profileIds;
            if (tmpProfileIds != null) {
                System.Collections.Generic.List<string> profileIdList = tmpProfileIds;
                // Same per-element framing as above, with key 0x1A = (3 << 3) | 2 before each
                // string.
                for (int index = 0, count = profileIdList.Count; index < count; ++index) {
                    string tmpi = profileIdList[index];
                    // repeated string profileIds
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(tmpi, writer);
                }
            }
        }
    }
}
