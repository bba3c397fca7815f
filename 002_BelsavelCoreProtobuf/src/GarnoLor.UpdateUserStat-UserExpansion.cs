/*
 * Encodes and decodes a set of change-event, order-board, bundle-pack, cell-board and
 * decoration-node messages in the protocol buffers wire format, as one part of a partial
 * TypeModel. Each message type has a static Write that emits its fields in ascending field-number
 * order, and every type but the last one here also has a static Read that fills a message from a
 * ProtoReader. Nested messages are written and read by calling the overload for the nested type
 * between StartSubItem and EndSubItem, so these overloads call one another, chosen by static type.
 * Write needs a non-null message of exactly the named type, while Read accepts null and creates
 * the instance when it first needs one. Reads accept fields in any order and skip field numbers
 * they do not handle.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// Writes field 1 (nested ChangeEventMessage), fields 2 and 3 (strings) and field 4 (64-bit
        /// varint). A null reference field is left off the wire entirely, but statValue is always
        /// written, so a zero value still costs one header byte and one value byte.
        /// </summary>
        private static void Write(global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage message, ProtoWriter writer)
        {
            // Comparing GetType() with typeof means a derived instance is rejected here even
            // though the parameter type accepts it; ThrowUnexpectedSubtype raises the error before
            // anything is written.
            if ((object)message.GetType() != typeof(global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage), message.GetType());
            }
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = message.ChangeEventMessage;
            if (changeEvent != null)
            {
                // A nested message uses the length-delimited wire type, so the header byte for
                // field 1 is (1 << 3) | 2 = 0x0A. The token from StartSubItem must go back to
                // EndSubItem in the same nesting order so the length covers exactly the bytes
                // written in between.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(changeEvent, writer);
                // Overload resolution picks the ChangeEventMessage Write by the variable's static
                // type, not this method.
                Write(changeEvent, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            string statKey = message.statKey;
            if (statKey != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // An empty string is not null, so it is still written as field 2 with a zero
                // length; only null is left out.
                ProtoWriter.WriteString(statKey, writer);
            }
            string statSubKey = message.statSubKey;
            if (statSubKey != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(statSubKey, writer);
            }
            long statValue = message.statValue;
            // The header for field 4 as a varint is (4 << 3) | 0 = 0x20. A value of 300 then
            // encodes as the two bytes 0xAC 0x02, and any negative value takes ten bytes.
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(statValue, writer);
        }

        /// <summary>
        /// Reads fields until the current item ends. The message argument may be null: every branch
        /// creates and registers an instance before touching it, and the check after the loop does
        /// the same, so the return value is never null. When a scalar field appears twice, the
        /// later value overwrites the earlier one.
        /// </summary>
        private static global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage message, ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns the next field number, or 0 once the current sub-item or the
            // input is exhausted, which ends the loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // An unknown field number still forces the instance into existence before
                    // SkipField discards that field's payload. As a result, input that holds only
                    // unknown fields yields an empty message, not null.
                    default:
                        {
                            if (message == null)
                            {
                                var created = new global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage();
                                // NoteObject registers the new instance with the reader as soon as
                                // it exists, before any of its fields are filled.
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            reader.SkipField();
                            break;
                        }
                    case 4:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage created = new global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            // If field 4 occurs more than once, the last occurrence wins.
                            long statValue = reader.ReadInt64();
                            message.statValue = statValue;
                            break;
                        }
                    case 3:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage created = new global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            string statSubKey = reader.ReadString();
                            // Only a non-null result replaces statSubKey, so an earlier value
                            // survives a null read. An empty string still replaces it.
                            if (statSubKey != null)
                            {
                                message.statSubKey = statSubKey;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage created = new global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            string statKey = reader.ReadString();
                            if (statKey != null)
                            {
                                message.statKey = statKey;
                            }
                            break;
                        }
                    case 1:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage created = new global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            // The current nested value is passed to the ChangeEventMessage Read.
                            // StartSubItem confines that call to the bytes of field 1, so it
                            // cannot consume the outer message's later fields.
                            global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = message.ChangeEventMessage;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage1 = Read(changeEventMessage, reader);
                            ProtoReader.EndSubItem(token, reader);
                            break;
                        }
                }
            }
            // Reached when the item had no fields at all, for example a zero-length sub-item. A
            // default instance is created and registered so the caller still gets an object.
            if (message == null)
            {
                global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage created = new global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        /// <summary>
        /// Writes the nested CellChangeEventMessage as field 1 and newItemId as a 32-bit varint in
        /// field 2. newItemId is always written, so with a null nested message and newItemId 0 the
        /// output is exactly the two bytes 0x10 0x00.
        /// </summary>
        private static void Write(global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage message, ProtoWriter writer)
        {
            // A derived instance fails this exact-type check and is never written with this
            // layout.
            if ((object)message.GetType() != typeof(global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage), message.GetType());
            }
            global::Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEvent = message.cellChangeEventMessage;
            if (cellChangeEvent != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(cellChangeEvent, writer);
                // Calls the CellChangeEventMessage overload. The token ties the length prefix of
                // field 1 to the bytes that call writes.
                Write(cellChangeEvent, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            int newItemId = message.newItemId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(newItemId, writer);
        }

        /// <summary>
        /// Field 2 overwrites newItemId. Field 1 is read through the nested overload with the
        /// current value passed in.
        /// </summary>
        private static global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage message, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            if (message == null)
                            {
                                var created = new global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            reader.SkipField();
                            break;
                        }
                    case 2:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage upgradeCellChangeEventMessage = new global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage();
                                ProtoReader.NoteObject(upgradeCellChangeEventMessage, reader);
                                message = upgradeCellChangeEventMessage;
                            }
                            int newItemId = reader.ReadInt32();
                            message.newItemId = newItemId;
                            break;
                        }
                    case 1:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage created = new global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            global::Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEventMessage = message.cellChangeEventMessage;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // The nested read is bounded by the sub-item token, so it stops at the
                            // end of field 1's bytes.
                            global::Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEventMessage1 = Read(cellChangeEventMessage, reader);
                            ProtoReader.EndSubItem(token, reader);
                            global::Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEventMessage2 = cellChangeEventMessage1;
                            // A null result from the nested Read leaves the message's existing
                            // cellChangeEventMessage in place instead of clearing it.
                            if (cellChangeEventMessage2 != null)
                            {
                                message.cellChangeEventMessage = cellChangeEventMessage2;
                            }
                            break;
                        }
                }
            }
            // Ensures an empty payload still produces a registered, default-valued instance.
            if (message == null)
            {
                global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage created = new global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        /// <summary>
        /// Writes the nested ChangeEventMessage as field 1 and assetBundleUsedDiskSpace as an int32
        /// varint in field 2. The int field holds values up to 2,147,483,647, and a negative value
        /// would take ten bytes on the wire.
        /// </summary>
        private static void Write(global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage message, ProtoWriter writer)
        {
            if ((object)message.GetType() != typeof(global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage), message.GetType());
            }
            // A null nested message is omitted, so a reader sees only field 2.
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = message.ChangeEventMessage;
            if (changeEvent != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(changeEvent, writer);
                Write(changeEvent, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Always written, so 0 appears on the wire as 0x10 0x00.
            int usedDiskSpace = message.assetBundleUsedDiskSpace;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(usedDiskSpace, writer);
        }

        /// <summary>
        /// Uses the same loop shape as the other Read overloads. Unknown fields are skipped, field
        /// 2 overwrites the disk-space value, and field 1 goes through the nested reader.
        /// </summary>
        private static global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage message, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            if (message == null)
                            {
                                var created = new global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            reader.SkipField();
                            break;
                        }
                    case 2:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage usedSpaceTrackingChangeEventMessage = new global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage();
                                ProtoReader.NoteObject(usedSpaceTrackingChangeEventMessage, reader);
                                message = usedSpaceTrackingChangeEventMessage;
                            }
                            int usedDiskSpace = reader.ReadInt32();
                            message.assetBundleUsedDiskSpace = usedDiskSpace;
                            break;
                        }
                    case 1:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage created = new global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = message.ChangeEventMessage;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // The existing nested value goes into the ChangeEventMessage Read,
                            // bounded to field 1's bytes by the sub-item token.
                            global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage1 = Read(changeEventMessage, reader);
                            ProtoReader.EndSubItem(token, reader);
                            global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage2 = changeEventMessage1;
                            // The nested message is only replaced when the read produced an
                            // object, so a null result keeps the previous one.
                            if (changeEventMessage2 != null)
                            {
                                message.ChangeEventMessage = changeEventMessage2;
                            }
                            break;
                        }
                }
            }
            if (message == null)
            {
                global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage created = new global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        /// <summary>
        /// Each list element becomes its own field-1 entry, repeated rather than packed, followed
        /// by wasReset in field 2. A null list and an empty list both write nothing for field 1, so
        /// a reader cannot tell them apart. wasReset is always written, as a single byte 1 or 0
        /// after the header 0x10.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.UserBufferedOrdersMessage message, ProtoWriter writer)
        {
            if ((object)message.GetType() != typeof(global::Belsavel.OrderBoard.UserBufferedOrdersMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.UserBufferedOrdersMessage), message.GetType());
            }
            List<object> bufferedOrders = message._bufferedOrders;
            if (bufferedOrders != null)
            {
                List<object> orders = bufferedOrders;
                foreach (object order in orders)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // Elements are typed only as object. The DynamicType option has WriteNetObject
                    // record each element's concrete type, so ReadNetObject can rebuild it without
                    // a declared element type.
                    BclHelpers.WriteNetObject(order, writer, -1, BclHelpers.NetObjectOptions.DynamicType);
                }
            }
            bool wasReset = message.wasReset;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(wasReset, writer);
        }

        /// <summary>
        /// Field 2 overwrites wasReset. Field 1 appends a run of dynamically typed objects to
        /// _bufferedOrders, creating the list only when the message has none.
        /// </summary>
        private static global::Belsavel.OrderBoard.UserBufferedOrdersMessage Read(global::Belsavel.OrderBoard.UserBufferedOrdersMessage message, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            if (message == null)
                            {
                                var created = new global::Belsavel.OrderBoard.UserBufferedOrdersMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            reader.SkipField();
                            break;
                        }
                    case 2:
                        {
                            if (message == null)
                            {
                                global::Belsavel.OrderBoard.UserBufferedOrdersMessage created = new global::Belsavel.OrderBoard.UserBufferedOrdersMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            bool wasReset = reader.ReadBoolean();
                            message.wasReset = wasReset;
                            break;
                        }
                    case 1:
                        {
                            if (message == null)
                            {
                                global::Belsavel.OrderBoard.UserBufferedOrdersMessage userBufferedOrdersMessage = new global::Belsavel.OrderBoard.UserBufferedOrdersMessage();
                                ProtoReader.NoteObject(userBufferedOrdersMessage, reader);
                                message = userBufferedOrdersMessage;
                            }
                            // For example, if _bufferedOrders is null and three field-1 entries
                            // arrive back to back, a new list is made, the loop adds three
                            // objects, and the new list is stored. If a list already exists, items
                            // are appended to it in place and no reassignment is needed.
                            List<object> list = message._bufferedOrders;
                            List<object> original = list;
                            if (list == null)
                            {
                                list = new List<object>();
                            }
                            // The captured field number makes TryReadFieldHeader continue only
                            // while the next header has this same number. A different field ends
                            // the run and returns to the outer switch. A later field 1 re-enters
                            // this case and appends to the same list.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                // No existing value is supplied, so every entry is read as a
                                // separate element and added in wire order.
                                list.Add(BclHelpers.ReadNetObject(null, reader, -1, null, BclHelpers.NetObjectOptions.DynamicType));
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            // Identity comparison: the same list object means items went into the
                            // message's own list, so nothing is stored. A different list means it
                            // was created here and must be assigned.
                            original = (object)original == (object)list ? null : list;
                            if (original != null)
                            {
                                message._bufferedOrders = original;
                            }
                            break;
                        }
                }
            }
            if (message == null)
            {
                global::Belsavel.OrderBoard.UserBufferedOrdersMessage userBufferedOrdersMessage1 = new global::Belsavel.OrderBoard.UserBufferedOrdersMessage();
                ProtoReader.NoteObject(userBufferedOrdersMessage1, reader);
                message = userBufferedOrdersMessage1;
            }
            return message;
        }

        /// <summary>
        /// Writes three varint fields that are always present: bundleId (field 1), endTime as
        /// 64-bit (field 2) and bundleFlags (field 3). With all three zero the output is six bytes,
        /// one header byte and one value byte each.
        /// </summary>
        private static void Write(global::Belsavel.BundlePacks.UserBundlePackMessage message, ProtoWriter writer)
        {
            if ((object)message.GetType() != typeof(global::Belsavel.BundlePacks.UserBundlePackMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.BundlePacks.UserBundlePackMessage), message.GetType());
            }
            int bundleId = message.bundleId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(bundleId, writer);
            long endTime = message.endTime;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(endTime, writer);
            // bundleFlags is written as a plain int32. If the sign bit is set, the value takes ten
            // bytes on the wire.
            int num = message.bundleFlags;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }

        /// <summary>
        /// There are no nested or string fields, so each known case is a plain overwrite of one
        /// member, and unknown numbers are skipped.
        /// </summary>
        private static global::Belsavel.BundlePacks.UserBundlePackMessage Read(global::Belsavel.BundlePacks.UserBundlePackMessage message, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            if (message == null)
                            {
                                var created = new global::Belsavel.BundlePacks.UserBundlePackMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            reader.SkipField();
                            break;
                        }
                    case 3:
                        {
                            if (message == null)
                            {
                                global::Belsavel.BundlePacks.UserBundlePackMessage userBundlePackMessage = new global::Belsavel.BundlePacks.UserBundlePackMessage();
                                ProtoReader.NoteObject(userBundlePackMessage, reader);
                                message = userBundlePackMessage;
                            }
                            int bundleFlags = reader.ReadInt32();
                            message.bundleFlags = bundleFlags;
                            break;
                        }
                    case 2:
                        {
                            if (message == null)
                            {
                                global::Belsavel.BundlePacks.UserBundlePackMessage created = new global::Belsavel.BundlePacks.UserBundlePackMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            long endTime = reader.ReadInt64();
                            message.endTime = endTime;
                            break;
                        }
                    case 1:
                        {
                            if (message == null)
                            {
                                global::Belsavel.BundlePacks.UserBundlePackMessage created = new global::Belsavel.BundlePacks.UserBundlePackMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            int bundleId = reader.ReadInt32();
                            message.bundleId = bundleId;
                            break;
                        }
                }
            }
            // A message with no fields comes back as a fresh default instance, with bundleId,
            // endTime and bundleFlags all at their default values.
            if (message == null)
            {
                global::Belsavel.BundlePacks.UserBundlePackMessage created = new global::Belsavel.BundlePacks.UserBundlePackMessage();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        /// <summary>
        /// Writes two int32 varints that are always present. bundleId 5 with offerCount 2 encodes
        /// as 0x08 0x05 0x10 0x02.
        /// </summary>
        private static void Write(global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage message, ProtoWriter writer)
        {
            if ((object)message.GetType() != typeof(global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage), message.GetType());
            }
            int bundleId = message.bundleId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(bundleId, writer);
            int offerCount = message.offerCount;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(offerCount, writer);
        }

        /// <summary>
        /// Field 1 sets bundleId and field 2 sets offerCount. Any other field is skipped after the
        /// instance is created.
        /// </summary>
        private static global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage Read(global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage message, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            if (message == null)
                            {
                                var created = new global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            reader.SkipField();
                            break;
                        }
                    case 2:
                        {
                            if (message == null)
                            {
                                global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage userBundlePackOfferCountMessage = new global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage();
                                ProtoReader.NoteObject(userBundlePackOfferCountMessage, reader);
                                message = userBundlePackOfferCountMessage;
                            }
                            int offerCount = reader.ReadInt32();
                            message.offerCount = offerCount;
                            break;
                        }
                    case 1:
                        {
                            if (message == null)
                            {
                                global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage created = new global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            int bundleId = reader.ReadInt32();
                            message.bundleId = bundleId;
                            break;
                        }
                }
            }
            // Returns a non-null instance even for an empty payload.
            if (message == null)
            {
                global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage created = new global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        /// <summary>
        /// Writes unlockedSlots (field 1), then each queued craft as its own length-delimited
        /// field-2 entry, then startTime as a 64-bit varint (field 3). List order is kept on the
        /// wire and restored in the same order by Read.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.UserCellCraftQueueMessage message, ProtoWriter writer)
        {
            if ((object)message.GetType() != typeof(global::Belsavel.CellBoard.UserCellCraftQueueMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.UserCellCraftQueueMessage), message.GetType());
            }
            int unlockedSlots = message.unlockedSlots;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(unlockedSlots, writer);
            List<global::Belsavel.CellBoard.UserCellCraftQueueStateMessage> queueCrafts = message._queueCrafts;
            if (queueCrafts != null)
            {
                List<global::Belsavel.CellBoard.UserCellCraftQueueStateMessage> crafts = queueCrafts;
                // Each element must be non-null, because the state overload calls GetType() on its
                // argument.
                foreach (global::Belsavel.CellBoard.UserCellCraftQueueStateMessage craft in crafts)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(craft, writer);
                    // Calls the UserCellCraftQueueStateMessage Write in this file, bounded by its
                    // own sub-item token.
                    Write(craft, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            long startTime = message.startTime;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(startTime, writer);
        }

        /// <summary>
        /// Field 1 sets unlockedSlots and field 3 sets startTime. Field 2 appends runs of state
        /// messages to _queueCrafts, creating the list when it is null and keeping an existing
        /// list.
        /// </summary>
        private static global::Belsavel.CellBoard.UserCellCraftQueueMessage Read(global::Belsavel.CellBoard.UserCellCraftQueueMessage message, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            if (message == null)
                            {
                                var created = new global::Belsavel.CellBoard.UserCellCraftQueueMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            reader.SkipField();
                            break;
                        }
                    case 3:
                        {
                            if (message == null)
                            {
                                global::Belsavel.CellBoard.UserCellCraftQueueMessage userCellCraftQueueMessage = new global::Belsavel.CellBoard.UserCellCraftQueueMessage();
                                ProtoReader.NoteObject(userCellCraftQueueMessage, reader);
                                message = userCellCraftQueueMessage;
                            }
                            long startTime = reader.ReadInt64();
                            message.startTime = startTime;
                            break;
                        }
                    case 2:
                        {
                            if (message == null)
                            {
                                global::Belsavel.CellBoard.UserCellCraftQueueMessage created = new global::Belsavel.CellBoard.UserCellCraftQueueMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            List<global::Belsavel.CellBoard.UserCellCraftQueueStateMessage> userCellCraftQueueStateMessages = message._queueCrafts;
                            List<global::Belsavel.CellBoard.UserCellCraftQueueStateMessage> original = userCellCraftQueueStateMessages;
                            if (userCellCraftQueueStateMessages == null)
                            {
                                userCellCraftQueueStateMessages = new List<global::Belsavel.CellBoard.UserCellCraftQueueStateMessage>();
                            }
                            // A run continues only while the next header is field 2 again.
                            // Interleaved fields split the run, and each later run appends to the
                            // same list.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                List<global::Belsavel.CellBoard.UserCellCraftQueueStateMessage> userCellCraftQueueStateMessages1 = userCellCraftQueueStateMessages;
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                // The explicit null cast selects the
                                // UserCellCraftQueueStateMessage Read, so each element is a fresh
                                // instance built by that overload rather than a reused one.
                                global::Belsavel.CellBoard.UserCellCraftQueueStateMessage userCellCraftQueueStateMessage = Read((global::Belsavel.CellBoard.UserCellCraftQueueStateMessage)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                userCellCraftQueueStateMessages1.Add(userCellCraftQueueStateMessage);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            // If the elements went into the message's own existing list, nothing
                            // is stored. A list created above is assigned to _queueCrafts.
                            original = (object)original == (object)userCellCraftQueueStateMessages ? null : userCellCraftQueueStateMessages;
                            if (original != null)
                            {
                                message._queueCrafts = original;
                            }
                            break;
                        }
                    case 1:
                        {
                            if (message == null)
                            {
                                global::Belsavel.CellBoard.UserCellCraftQueueMessage userCellCraftQueueMessage1 = new global::Belsavel.CellBoard.UserCellCraftQueueMessage();
                                ProtoReader.NoteObject(userCellCraftQueueMessage1, reader);
                                message = userCellCraftQueueMessage1;
                            }
                            int unlockedSlots = reader.ReadInt32();
                            message.unlockedSlots = unlockedSlots;
                            break;
                        }
                }
            }
            // A message with no fields still comes back as a registered default instance.
            if (message == null)
            {
                global::Belsavel.CellBoard.UserCellCraftQueueMessage created = new global::Belsavel.CellBoard.UserCellCraftQueueMessage();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        /// <summary>
        /// Writes craftId (field 1) and _state (field 2) as int32 varints, both always written. For
        /// example, craftId 7 with _state 1 encodes as 0x08 0x07 0x10 0x01.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.UserCellCraftQueueStateMessage message, ProtoWriter writer)
        {
            if ((object)message.GetType() != typeof(global::Belsavel.CellBoard.UserCellCraftQueueStateMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.UserCellCraftQueueStateMessage), message.GetType());
            }
            int craftId = message.craftId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(craftId, writer);
            // _state is written as its raw int value with no range check, so any int round-trips
            // unchanged.
            int state = message._state;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(state, writer);
        }

        /// <summary>
        /// Field 1 overwrites craftId and field 2 overwrites _state. Unknown fields are skipped. An
        /// empty sub-item still yields an instance, which the queue reader then adds to its list.
        /// </summary>
        private static global::Belsavel.CellBoard.UserCellCraftQueueStateMessage Read(global::Belsavel.CellBoard.UserCellCraftQueueStateMessage message, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            if (message == null)
                            {
                                var created = new global::Belsavel.CellBoard.UserCellCraftQueueStateMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            reader.SkipField();
                            break;
                        }
                    case 2:
                        {
                            if (message == null)
                            {
                                global::Belsavel.CellBoard.UserCellCraftQueueStateMessage userCellCraftQueueStateMessage = new global::Belsavel.CellBoard.UserCellCraftQueueStateMessage();
                                ProtoReader.NoteObject(userCellCraftQueueStateMessage, reader);
                                message = userCellCraftQueueStateMessage;
                            }
                            int state = reader.ReadInt32();
                            message._state = state;
                            break;
                        }
                    case 1:
                        {
                            if (message == null)
                            {
                                global::Belsavel.CellBoard.UserCellCraftQueueStateMessage created = new global::Belsavel.CellBoard.UserCellCraftQueueStateMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            int craftId = reader.ReadInt32();
                            message.craftId = craftId;
                            break;
                        }
                }
            }
            if (message == null)
            {
                global::Belsavel.CellBoard.UserCellCraftQueueStateMessage created = new global::Belsavel.CellBoard.UserCellCraftQueueStateMessage();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        /// <summary>
        /// Writes the single nodeId field as an int32 varint. It is always written, so nodeId 0
        /// becomes 0x08 0x00.
        /// </summary>
        private static void Write(global::Belsavel.DecorationNodes.UserDefinedNodeMessage message, ProtoWriter writer)
        {
            if ((object)message.GetType() != typeof(global::Belsavel.DecorationNodes.UserDefinedNodeMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DecorationNodes.UserDefinedNodeMessage), message.GetType());
            }
            int nodeId = message.nodeId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nodeId, writer);
        }

        /// <summary>
        /// Here case 1 comes before default, but the order of switch sections does not change which
        /// one matches. Only field 1 is read, and every other number is skipped.
        /// </summary>
        private static global::Belsavel.DecorationNodes.UserDefinedNodeMessage Read(global::Belsavel.DecorationNodes.UserDefinedNodeMessage message, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (message == null)
                            {
                                global::Belsavel.DecorationNodes.UserDefinedNodeMessage created = new global::Belsavel.DecorationNodes.UserDefinedNodeMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            int nodeId = reader.ReadInt32();
                            message.nodeId = nodeId;
                            break;
                        }
                    default:
                        {
                            if (message == null)
                            {
                                var created = new global::Belsavel.DecorationNodes.UserDefinedNodeMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            reader.SkipField();
                            break;
                        }
                }
            }
            // Input with no fields yields a registered default instance.
            if (message == null)
            {
                global::Belsavel.DecorationNodes.UserDefinedNodeMessage created = new global::Belsavel.DecorationNodes.UserDefinedNodeMessage();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        /// <summary>
        /// Writes expansionId (field 1), matureTime as a 64-bit varint (field 2) and state (field
        /// 3), all always written. expansionId 3, matureTime 0 and state 1 encode as 0x08 0x03 0x10
        /// 0x00 0x18 0x01.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.UserExpansionMessage message, ProtoWriter writer)
        {
            // A derived instance fails this exact-type check before any field is written.
            if ((object)message.GetType() != typeof(global::Belsavel.CellBoard.UserExpansionMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.UserExpansionMessage), message.GetType());
            }
            int expansionId = message.expansionId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(expansionId, writer);
            long matureTime = message.matureTime;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(matureTime, writer);
            int num = message.state;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
    }
}
