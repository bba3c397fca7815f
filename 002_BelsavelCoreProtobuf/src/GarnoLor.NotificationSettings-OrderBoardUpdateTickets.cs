/*
 * Serializes and deserializes a group of message types with protobuf-net's low-level reader and
 * writer: notification settings, the order-board change events, and the request part of an
 * order-board ticket update. Each Write checks that the object is exactly the expected type, then
 * emits its fields in field-number order. Nested messages go between StartSubItem and EndSubItem,
 * and the partial class's overload for the nested type writes their contents. Each Read loops over
 * field headers until none remain, merges values into the object it was given or into one it
 * creates lazily, registers that object with NoteObject, and skips unknown fields. Each change
 * event keeps its ChangeEventMessage header at field 1 and slotId at field 2.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Core.Protobuf
{

public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Accepts a null obj and still returns an instance, so a caller can pass null to mean "create
    /// a new one". Field 1 carries the only known value, a boolean; any other field number is
    /// skipped.
    /// </summary>
    private static global::Belsavel.Core.GameContext.NotificationSettingsMessage Read(global::Belsavel.Core.GameContext.NotificationSettingsMessage obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; a positive value is the field number just read.
        while ((num = reader.ReadFieldHeader()) > 0) switch(num) {
        // The object is created on the first field rather than up front, so a non-null obj passed
        // in is filled in place. NoteObject registers the instance with the reader before its
        // fields are read. Repeated occurrences of field 1 overwrite each other, so the last one
        // wins.
        case 1: obj = obj ?? new global::Belsavel.Core.GameContext.NotificationSettingsMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { bool val = reader.ReadBoolean(); obj.isAllLocalNotificationEnabled = val; } break;
        // Unknown field numbers are consumed and dropped. The loop can then carry on past fields
        // this routine does not know, instead of losing its position in the stream.
        default: obj = obj ?? new global::Belsavel.Core.GameContext.NotificationSettingsMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); reader.SkipField(); break;
        }
        // With an empty payload the loop never runs, so this line gives a fresh default instance
        // rather than null.
        obj = obj ?? new global::Belsavel.Core.GameContext.NotificationSettingsMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        return obj;
    }
    /// <summary>
    /// Writes field 1 as a nested header message, field 2 as slotId, and fields 3 and 4 as two
    /// repeated integer lists.
    /// </summary>
    private static void Write(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage obj, global::ProtoBuf.ProtoWriter writer) {
        // Rejects derived types through ThrowUnexpectedSubtype, because this routine only knows
        // the fields of this exact type and would silently drop a subclass's extra data.
        if(obj.GetType() != typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage), obj.GetType());
        // The header is length-delimited: StartSubItem opens a length-prefixed block and
        // EndSubItem closes it once the ChangeEventMessage overload has written its fields. A null
        // header writes nothing, and Read then leaves the property as it was.
        if(obj.ChangeEventMessage != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken __t = global::ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, writer); Write(obj.ChangeEventMessage, (global::ProtoBuf.ProtoWriter)writer);global::ProtoBuf.ProtoWriter.EndSubItem(__t, writer); }
        // slotId is written even when it is 0, so every encoded event carries an explicit slot
        // number.
        int slotId = obj.slotId;global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(slotId, writer);
        // Written unpacked: each element gets its own field-3 header followed by a varint.
        // Example: itemList {7, 9} becomes header 3, 7, header 3, 9. A null or empty array writes
        // nothing.
        int[] __arr = obj.itemList; if(__arr != null) { foreach(int oneVal in __arr) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(oneVal, writer); } }
        // Same encoding at field 4. Nothing here checks that countList has the same length as
        // itemList.
        int[] __arr0 = obj.countList; if(__arr0 != null) { foreach(int oneVal0 in __arr0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(oneVal0, writer); } }
    }
    /// <summary>
    /// Reads the four fields back. Lists are appended to any existing arrays rather than replaced,
    /// so reading twice into the same object doubles them.
    /// </summary>
    private static global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage Read(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch(num) {
        // Passes the current ChangeEventMessage into the nested Read so an existing instance is
        // filled rather than replaced. The returned object is assigned only when it is non-null.
        case 1: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { global::Belsavel.Core.ChangeEvents.ChangeEventMessage oneOf; global::ProtoBuf.SubItemToken _t = global::ProtoBuf.ProtoReader.StartSubItem(reader); oneOf = Read(obj.ChangeEventMessage, (global::ProtoBuf.ProtoReader)reader);global::ProtoBuf.ProtoReader.EndSubItem( _t, reader ); if(oneOf != null) obj.ChangeEventMessage = oneOf; } break;
        // If field 2 appears more than once, the last value read is kept.
        case 2: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { int val = reader.ReadInt32(); obj.slotId = val; } break;
        // Collects this occurrence's values into a temporary list before merging them with the
        // current itemList.
        case 3: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { int[] oneOf; int[] oldVal = obj.itemList; System.Collections.Generic.List<int> newVal = new System.Collections.Generic.List<int>();
// Wire type String means the packed form: one length-delimited block holding back-to-back varints.
// The while loop reads values until HasSubValue reports that the block is used up.
if(reader.WireType == global::ProtoBuf.WireType.String) { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) { newVal.Add(reader.ReadInt32()); }
// Unpacked form: the first value follows the header just read. TryReadFieldHeader then keeps
// consuming values only while the next header has the same field number, so a run of field-3
// entries is gathered in one pass.
global::ProtoBuf.ProtoReader.EndSubItem(token, reader); } else { int tmpFld_a = reader.FieldNumber; do { newVal.Add(reader.ReadInt32()); } while(reader.TryReadFieldHeader(tmpFld_a)); }
// A null existing array counts as length 0, so the Array.Copy below is skipped.
int oldLen_a = oldVal == null ? 0 : oldVal.Length;
// The new array holds the old values followed by the new ones. Example: old {1, 2} and new {5}
// give a length-3 array {1, 2, 5}.
int[] arr = new int[oldLen_a + newVal.Count];
if(oldLen_a != 0) Array.Copy(oldVal, 0, arr, 0, oldLen_a);
newVal.CopyTo(arr, oldLen_a);
// arr is never null at this point, so the field is always replaced with the merged array.
oneOf = arr;if(oneOf != null) obj.itemList = oneOf; } break;
        // Same packed-or-unpacked read and append-merge as field 3, applied to countList.
        case 4: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { int[] oneOf; int[] oldVal = obj.countList; System.Collections.Generic.List<int> newVal = new System.Collections.Generic.List<int>();
if(reader.WireType == global::ProtoBuf.WireType.String) { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) { newVal.Add(reader.ReadInt32()); }
global::ProtoBuf.ProtoReader.EndSubItem(token, reader); } else { int tmpFld_a = reader.FieldNumber; do { newVal.Add(reader.ReadInt32()); } while(reader.TryReadFieldHeader(tmpFld_a)); }
int oldLen_a = oldVal == null ? 0 : oldVal.Length;
int[] arr = new int[oldLen_a + newVal.Count];
if(oldLen_a != 0) Array.Copy(oldVal, 0, arr, 0, oldLen_a);
newVal.CopyTo(arr, oldLen_a);
oneOf = arr;if(oneOf != null) obj.countList = oneOf; } break;
        default: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); reader.SkipField(); break;
        }
        // An empty input still yields a new instance with default fields.
        obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        return obj;
    }
    /// <summary>
    /// Writes the header, slotId and an optional ticketId string at field 3.
    /// </summary>
    private static void Write(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage obj, global::ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage), obj.GetType());
        if(obj.ChangeEventMessage != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken __t = global::ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, writer); Write(obj.ChangeEventMessage, (global::ProtoBuf.ProtoWriter)writer);global::ProtoBuf.ProtoWriter.EndSubItem(__t, writer); }
        int slotId = obj.slotId;global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(slotId, writer);
        // A null ticketId is left out completely, while an empty string is still written as a
        // zero-length field.
        string ticketId = obj.ticketId;if(ticketId != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(ticketId, writer); }
    }
    /// <summary>
    /// Reads the header, slotId and ticketId, merging into obj or into a new instance.
    /// </summary>
    private static global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage Read(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch(num) {
        case 1: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { global::Belsavel.Core.ChangeEvents.ChangeEventMessage oneOf; global::ProtoBuf.SubItemToken _t = global::ProtoBuf.ProtoReader.StartSubItem(reader); oneOf = Read(obj.ChangeEventMessage, (global::ProtoBuf.ProtoReader)reader);global::ProtoBuf.ProtoReader.EndSubItem( _t, reader ); if(oneOf != null) obj.ChangeEventMessage = oneOf; } break;
        case 2: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { int val = reader.ReadInt32(); obj.slotId = val; } break;
        // A null result from ReadString would leave the previous ticketId in place instead of
        // clearing it.
        case 3: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { string val = reader.ReadString(); if(val != null) obj.ticketId = val; } break;
        default: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); reader.SkipField(); break;
        }
        obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        return obj;
    }
    /// <summary>
    /// Writes the header, slotId, nextTicketId, a nested lootDropIds dictionary message at field 4,
    /// and hash at field 5. Each nullable field is skipped when null.
    /// </summary>
    private static void Write(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage obj, global::ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage), obj.GetType());
        if(obj.ChangeEventMessage != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken __t = global::ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, writer); Write(obj.ChangeEventMessage, (global::ProtoBuf.ProtoWriter)writer);global::ProtoBuf.ProtoWriter.EndSubItem(__t, writer); }
        int slotId = obj.slotId;global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(slotId, writer);
        string nextTicketId = obj.nextTicketId;if(nextTicketId != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(nextTicketId, writer); }
        // lootDropIds is written as a length-delimited sub-message by the
        // IntToIntDictionaryMessage overload, framed the same way as the header in field 1.
        if(obj.lootDropIds != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken __t0 = global::ProtoBuf.ProtoWriter.StartSubItem(obj.lootDropIds, writer); Write(obj.lootDropIds, (global::ProtoBuf.ProtoWriter)writer);global::ProtoBuf.ProtoWriter.EndSubItem(__t0, writer); }
        // hash comes last at field 5 and is omitted when null.
        string hash = obj.hash;if(hash != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(hash, writer); }
    }
    /// <summary>
    /// Reads back the five fields of a completed-order event.
    /// </summary>
    private static global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage Read(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch(num) {
        case 1: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { global::Belsavel.Core.ChangeEvents.ChangeEventMessage oneOf; global::ProtoBuf.SubItemToken _t = global::ProtoBuf.ProtoReader.StartSubItem(reader); oneOf = Read(obj.ChangeEventMessage, (global::ProtoBuf.ProtoReader)reader);global::ProtoBuf.ProtoReader.EndSubItem( _t, reader ); if(oneOf != null) obj.ChangeEventMessage = oneOf; } break;
        case 2: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { int val = reader.ReadInt32(); obj.slotId = val; } break;
        case 3: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { string val = reader.ReadString(); if(val != null) obj.nextTicketId = val; } break;
        // Merges into the existing lootDropIds instance when there is one, and assigns only a
        // non-null result.
        case 4: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { IntToIntDictionaryMessage oneOf; global::ProtoBuf.SubItemToken _t = global::ProtoBuf.ProtoReader.StartSubItem(reader); oneOf = Read(obj.lootDropIds, (global::ProtoBuf.ProtoReader)reader);global::ProtoBuf.ProtoReader.EndSubItem( _t, reader ); if(oneOf != null) obj.lootDropIds = oneOf; } break;
        case 5: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { string val = reader.ReadString(); if(val != null) obj.hash = val; } break;
        default: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); reader.SkipField(); break;
        }
        obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        return obj;
    }
    /// <summary>
    /// Same fields as the completed-order event, with favorAmount inserted at field 4. That shifts
    /// lootDropIds to field 5 and hash to field 6, so the two event types cannot be read with each
    /// other's routine.
    /// </summary>
    private static void Write(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage obj, global::ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage), obj.GetType());
        if(obj.ChangeEventMessage != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken __t = global::ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, writer); Write(obj.ChangeEventMessage, (global::ProtoBuf.ProtoWriter)writer);global::ProtoBuf.ProtoWriter.EndSubItem(__t, writer); }
        int slotId = obj.slotId;global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(slotId, writer);
        string nextTicketId = obj.nextTicketId;if(nextTicketId != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(nextTicketId, writer); }
        // favorAmount is written even when it is 0, like slotId.
        int favorAmount = obj.favorAmount;global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(favorAmount, writer);
        if(obj.lootDropIds != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken __t0 = global::ProtoBuf.ProtoWriter.StartSubItem(obj.lootDropIds, writer); Write(obj.lootDropIds, (global::ProtoBuf.ProtoWriter)writer);global::ProtoBuf.ProtoWriter.EndSubItem(__t0, writer); }
        string hash = obj.hash;if(hash != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(hash, writer); }
    }
    /// <summary>
    /// Reads back the six fields of a partial-completion event. The field numbers match the Write
    /// above, not the completed-order layout.
    /// </summary>
    private static global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage Read(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch(num) {
        case 1: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { global::Belsavel.Core.ChangeEvents.ChangeEventMessage oneOf; global::ProtoBuf.SubItemToken _t = global::ProtoBuf.ProtoReader.StartSubItem(reader); oneOf = Read(obj.ChangeEventMessage, (global::ProtoBuf.ProtoReader)reader);global::ProtoBuf.ProtoReader.EndSubItem( _t, reader ); if(oneOf != null) obj.ChangeEventMessage = oneOf; } break;
        case 2: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { int val = reader.ReadInt32(); obj.slotId = val; } break;
        case 3: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { string val = reader.ReadString(); if(val != null) obj.nextTicketId = val; } break;
        // If field 4 is repeated, the last value read wins.
        case 4: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { int val = reader.ReadInt32(); obj.favorAmount = val; } break;
        // Field 5 is the loot dictionary here, while field 4 is the plain integer favorAmount.
        case 5: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { IntToIntDictionaryMessage oneOf; global::ProtoBuf.SubItemToken _t = global::ProtoBuf.ProtoReader.StartSubItem(reader); oneOf = Read(obj.lootDropIds, (global::ProtoBuf.ProtoReader)reader);global::ProtoBuf.ProtoReader.EndSubItem( _t, reader ); if(oneOf != null) obj.lootDropIds = oneOf; } break;
        // hash is read from field 6; a null string keeps the previous value.
        case 6: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { string val = reader.ReadString(); if(val != null) obj.hash = val; } break;
        default: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); reader.SkipField(); break;
        }
        obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        return obj;
    }
    /// <summary>
    /// Writes the header, slotId and an optional nextTicketId, with the same layout for the first
    /// three fields as the completed-order event.
    /// </summary>
    private static void Write(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage obj, global::ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage), obj.GetType());
        if(obj.ChangeEventMessage != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken __t = global::ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, writer); Write(obj.ChangeEventMessage, (global::ProtoBuf.ProtoWriter)writer);global::ProtoBuf.ProtoWriter.EndSubItem(__t, writer); }
        int slotId = obj.slotId;global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(slotId, writer);
        string nextTicketId = obj.nextTicketId;if(nextTicketId != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(nextTicketId, writer); }
    }
    /// <summary>
    /// Reads the three discard-event fields; any other field is skipped.
    /// </summary>
    private static global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage Read(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch(num) {
        case 1: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { global::Belsavel.Core.ChangeEvents.ChangeEventMessage oneOf; global::ProtoBuf.SubItemToken _t = global::ProtoBuf.ProtoReader.StartSubItem(reader); oneOf = Read(obj.ChangeEventMessage, (global::ProtoBuf.ProtoReader)reader);global::ProtoBuf.ProtoReader.EndSubItem( _t, reader ); if(oneOf != null) obj.ChangeEventMessage = oneOf; } break;
        case 2: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { int val = reader.ReadInt32(); obj.slotId = val; } break;
        // As with the other string fields, a null read does not overwrite an existing
        // nextTicketId.
        case 3: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); { string val = reader.ReadString(); if(val != null) obj.nextTicketId = val; } break;
        default: obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); reader.SkipField(); break;
        }
        obj = obj ?? new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        return obj;
    }
    /// <summary>
    /// Writes only the RequestMessage at field 1. The exact-type check still rejects derived
    /// request types.
    /// </summary>
    private static void Write(global::Belsavel.Core.API.OrderBoardUpdateTicketsMessage obj, global::ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(global::Belsavel.Core.API.OrderBoardUpdateTicketsMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.OrderBoardUpdateTicketsMessage), obj.GetType());
        // When RequestMessage is null, no field is written and the encoded message is empty.
        if(obj.RequestMessage != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken __t = global::ProtoBuf.ProtoWriter.StartSubItem(obj.RequestMessage, writer); Write(obj.RequestMessage, (global::ProtoBuf.ProtoWriter)writer);global::ProtoBuf.ProtoWriter.EndSubItem(__t, writer); }
    }
}

}
