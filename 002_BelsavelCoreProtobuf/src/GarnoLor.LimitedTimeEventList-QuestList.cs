/*
 * Serializes and deserializes list-wrapper messages in the protobuf wire format, each wrapper
 * handled as a ProtobufList<T> whose values array carries the elements. Each Write walks values
 * and emits every non-null element as a length-prefixed field 1, passing the element body to the
 * GarnoLor.Write overload matching the element type. Each Read gathers runs of field-1
 * sub-messages through the element Read overloads into a List, then stores them as an array in
 * values. Overloads are picked by the static message type, and each nested element call sits
 * between a paired start and end sub-item token. Unknown fields are skipped, and Read returns an
 * instance on every path, creating one lazily when none was passed in.
 */
using System;
using Belsavel.Membership;
using Belsavel.Loot;
using Belsavel.Core.GameContext;
using Belsavel.Payouts;
using Belsavel.LimitedTimeSpaces;
using Belsavel.Puzzle;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Rebuilds a LimitedTimeEventListMessage from the reader's current scope, reusing message
        /// when the caller supplies one and creating it on first need otherwise; every path ends
        /// with a non-null result. For example, a scope holding three field-1 sub-messages and
        /// nothing else gives values of length 3, each element built by the LimitedTimeEventMessage
        /// Read overload.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage Read(global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage message, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns the next field number, and 0 once the current scope is used
            // up (the whole input, or the enclosing sub-item when this list is nested), which ends
            // the loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Field 1 is the only field this list understands; any other number, such as a
                // field added by a newer schema, is skipped instead of causing an error.
                if (num != 1)
                {
                    // The instance is created before skipping, so it exists and is registered with
                    // the reader as soon as the first field is seen, whichever branch that field
                    // takes.
                    if (message == null)
                    {
                        global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage();
                        // NoteObject registers the new instance with the reader, which
                        // protobuf-net uses to track objects during deserialization; it comes
                        // right after construction and before any nested read.
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    // SkipField consumes the unknown field's payload according to its wire type,
                    // leaving the reader on the next header so the loop can continue.
                    reader.SkipField();
                }
                else
                {
                    if (message == null)
                    {
                        global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage[] array;
                    // Holds the elements of one contiguous run of field-1 entries; the count is
                    // not known in advance, so a growable list comes before the fixed-size array.
                    global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage> list = new global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage>();
                    // The current field number is kept so the loop below only continues while the
                    // next header is the same field.
                    int fieldNumber = reader.FieldNumber;
                    // A do-while is needed because ReadFieldHeader has already consumed the first
                    // entry's header, so at least one element must be read before checking for
                    // more; TryReadFieldHeader then consumes a matching header or leaves a
                    // different one for the outer loop.
                    do
                    {
                        global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage item;
                        global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage> target = list;
                        // StartSubItem reads the entry's length prefix and limits the reader to
                        // that many bytes, so the element read cannot run into the next entry;
                        // EndSubItem with the same token restores the outer limit.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The null cast only selects the LimitedTimeEventMessage overload of Read
                        // at compile time.
                        item = global::Belsavel.Core.Protobuf.GarnoLor.Read((global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage)null, reader); 
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // Example: three consecutive field-1 entries give list.Count 3 and an array of
                    // length 3 copied in wire order, so element order survives a round trip.
                    array = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage[list.Count];
                    list.CopyTo(array, 0);
                    if (array != null)
                    {
                        ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage>)message).values = array;
                    }
                }
            }
            // message is still null here only when the scope held no fields, for example an empty
            // sub-item of length 0; an empty, registered instance is returned instead of null.
            if (message == null)
            {
                global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return message;
        }

        /// <summary>
        /// Writes a LimitedTimeEventProgressListMessage body as repeated field-1 entries; the
        /// caller is expected to have opened any enclosing sub-item and written the field header
        /// that leads to this list.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage message, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type passes; a subclass goes to ThrowUnexpectedSubtype because this
            // method writes only what this type holds. A null message cannot reach this point,
            // since GetType on it throws first.
            if (((object)message).GetType() != typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage), ((object)message).GetType());
            }
            // The elements live in the inherited values array, reached through the ProtobufList
            // view of the message.
            global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage[] values = ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage>)message).values;
            // A null values array writes no entries at all, so the list body is empty and reads
            // back with no field-1 entries.
            if (values != null)
            {
                global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage[] array = values;
                for (int i = 0; i < array.Length; i++)
                {
                    global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage limitedTimeEventProgressMessage = array[i];
                    // Null slots are dropped: values {a, null, b} is written as two entries and
                    // reads back as an array of length 2, so every index after a null shifts down
                    // by one.
                    if (limitedTimeEventProgressMessage != null)
                    {
                        // WireType.String is protobuf's length-delimited form; for field 1 the tag
                        // byte is (1 << 3) | 2 = 10, followed by the length and then the element
                        // bytes.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        // The writer's StartSubItem sets up the length prefix and EndSubItem with
                        // this token fills it in after the element body is written, so the pair
                        // must enclose exactly one element.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(limitedTimeEventProgressMessage, writer);
                        // Dispatches on the static type LimitedTimeEventProgressMessage to the
                        // element's own Write overload, which emits that element's fields inside
                        // the sub-item.
                        global::Belsavel.Core.Protobuf.GarnoLor.Write(limitedTimeEventProgressMessage, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a LimitedTimeEventProgressListMessage; a caller-supplied instance is kept and
        /// filled, and a new one is made only when message is null on entry.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage Read(global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage message, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // A return of 0 marks the end of this list's scope and stops the loop; a message with
            // no fields leaves the loop at once.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Any field number other than 1 belongs to nothing this list knows and is handed
                // to SkipField after the instance is ensured.
                if (num != 1)
                {
                    if (message == null)
                    {
                        global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    // After skipping, the loop carries on, so unknown fields mixed in before or
                    // after the progress entries do not stop the read.
                    reader.SkipField();
                }
                else
                {
                    if (message == null)
                    {
                        global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage[] array;
                    global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage> list = new global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage>();
                    // Recorded so TryReadFieldHeader below only accepts further headers for this
                    // same field number.
                    int fieldNumber = reader.FieldNumber;
                    // Each pass reads one LimitedTimeEventProgressMessage; the loop goes on while
                    // the next header is field 1 again, and a different header is left unread for
                    // the outer while.
                    do
                    {
                        global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage item;
                        global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage> target = list;
                        // Every element is confined to its own length-prefixed region between
                        // StartSubItem and EndSubItem, and the token pairs the two calls.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The cast to LimitedTimeEventProgressMessage picks the element overload;
                        // the result is added to the list without a null check.
                        item = global::Belsavel.Core.Protobuf.GarnoLor.Read((global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // The array is sized from the collected count, e.g. 4 entries read gives an
                    // array of length 4 copied in the order they appeared.
                    array = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage[list.Count];
                    list.CopyTo(array, 0);
                    if (array != null)
                    {
                        ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage>)message).values = array;
                    }
                }
            }
            // Covers input with no fields at all, so a caller always gets a list object, with
            // values left as the new instance holds it.
            if (message == null)
            {
                global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return message;
        }

        /// <summary>
        /// Writes a LimitedTimeSpaceListMessage as one length-delimited field-1 entry per non-null
        /// LimitedTimeSpaceMessage, in array order.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage message, global::ProtoBuf.ProtoWriter writer)
        {
            // Compares the runtime type with LimitedTimeSpaceListMessage exactly, so a derived
            // instance ends in ThrowUnexpectedSubtype instead of being written as the base list.
            if (((object)message).GetType() != typeof(global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage), ((object)message).GetType());
            }
            global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage[] values = ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage>)message).values;
            // When values is null nothing is written; when it has length 0 the loop body never
            // runs, so both cases produce the same empty output.
            if (values != null)
            {
                global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage[] array = values;
                for (int i = 0; i < array.Length; i++)
                {
                    global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage limitedTimeSpaceMessage = array[i];
                    // Example: values of length 3 with slot 1 null writes two entries, for slots 0
                    // and 2.
                    if (limitedTimeSpaceMessage != null)
                    {
                        // Each entry is tag 10 followed by a length; an element whose body is 5
                        // bytes takes 1 tag byte, 1 length byte and 5 body bytes, 7 in all.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        // The sub-item token is handed to EndSubItem once the element is written,
                        // which completes the length for this entry.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(limitedTimeSpaceMessage, writer);
                        global::Belsavel.Core.Protobuf.GarnoLor.Write(limitedTimeSpaceMessage, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a LimitedTimeSpaceListMessage from the current scope, collecting
        /// LimitedTimeSpaceMessage entries from field 1 and skipping everything else.
        /// </summary>
        private static global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage Read(global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage message, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // Loop runs until ReadFieldHeader reports no more fields in this scope.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Non-list fields take this branch; the instance is still created so the result
                // exists even when every field is unknown.
                if (num != 1)
                {
                    if (message == null)
                    {
                        global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage obj = new global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage();
                        // Registering the new object with the reader right away keeps it tracked
                        // before any nested element read starts.
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    reader.SkipField();
                }
                else
                {
                    // Field 1 starts a run of LimitedTimeSpaceMessage entries; the header for the
                    // first has already been read.
                    if (message == null)
                    {
                        global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage obj = new global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage[] array;
                    global::System.Collections.Generic.List<global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage> list = new global::System.Collections.Generic.List<global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage>();
                    // The field number of the run, here always 1, is kept for the
                    // TryReadFieldHeader check.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage item;
                        global::System.Collections.Generic.List<global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage> target = list;
                        // Opens the entry's length-limited region; a length running past the
                        // enclosing scope is left for the reader to detect.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Element parsing for LimitedTimeSpaceMessage happens in its own overload,
                        // chosen by the cast.
                        item = global::Belsavel.Core.Protobuf.GarnoLor.Read((global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // Turns the run into an array of exactly list.Count slots, the form
                    // ProtobufList keeps in values.
                    array = new global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage[list.Count];
                    list.CopyTo(array, 0);
                    if (array != null)
                    {
                        ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage>)message).values = array;
                    }
                }
            }
            // Still null only if the loop never ran, i.e. the scope was empty.
            if (message == null)
            {
                global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage obj = new global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return message;
        }

        /// <summary>
        /// Writes a LootDropListMessage whose elements are typed as BaseLootDropMessage, one
        /// field-1 entry per non-null element.
        /// </summary>
        private static void Write(global::Belsavel.Loot.LootDropListMessage message, global::ProtoBuf.ProtoWriter writer)
        {
            // The check applies to the list wrapper itself, not its elements; only an exact
            // LootDropListMessage passes.
            if (((object)message).GetType() != typeof(global::Belsavel.Loot.LootDropListMessage))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.LootDropListMessage), ((object)message).GetType());
            }
            // Elements come from the ProtobufList<BaseLootDropMessage> view of the message,
            // matching the element type that Read stores into.
            global::Belsavel.Loot.BaseLootDropMessage[] values = ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.Loot.BaseLootDropMessage>)message).values;
            if (values != null)
            {
                global::Belsavel.Loot.BaseLootDropMessage[] array = values;
                for (int i = 0; i < array.Length; i++)
                {
                    global::Belsavel.Loot.BaseLootDropMessage baseLootDropMessage = array[i];
                    // Null drops are skipped without a placeholder, so the count on the wire can
                    // be smaller than values.Length.
                    if (baseLootDropMessage != null)
                    {
                        // Field 1 as length-delimited is the form the matching Read expects when
                        // it opens each entry as a sub-item.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(baseLootDropMessage, writer);
                        // Overload resolution uses the declared element type BaseLootDropMessage,
                        // not the runtime type of each drop.
                        global::Belsavel.Core.Protobuf.GarnoLor.Write(baseLootDropMessage, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a LootDropListMessage, building each element through the BaseLootDropMessage Read
        /// overload and storing the result as an array in values.
        /// </summary>
        private static global::Belsavel.Loot.LootDropListMessage Read(global::Belsavel.Loot.LootDropListMessage message, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // Each header is examined once here; headers for further elements of a run are
            // consumed inside the inner loop instead.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Fields other than 1 are skipped so unrecognised data inside a drop list does not
                // break reading.
                if (num != 1)
                {
                    if (message == null)
                    {
                        global::Belsavel.Loot.LootDropListMessage obj = new global::Belsavel.Loot.LootDropListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    reader.SkipField();
                }
                else
                {
                    // Ensures an instance exists before the collected elements are assigned into
                    // its values.
                    if (message == null)
                    {
                        global::Belsavel.Loot.LootDropListMessage obj = new global::Belsavel.Loot.LootDropListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    global::Belsavel.Loot.BaseLootDropMessage[] array;
                    global::System.Collections.Generic.List<global::Belsavel.Loot.BaseLootDropMessage> list = new global::System.Collections.Generic.List<global::Belsavel.Loot.BaseLootDropMessage>();
                    // Captured field number for the inner loop's continuation check.
                    int fieldNumber = reader.FieldNumber;
                    // Reads one drop per pass; for five back-to-back field-1 entries the body runs
                    // five times and TryReadFieldHeader returns false on the following header or
                    // at the end of the scope.
                    do
                    {
                        global::Belsavel.Loot.BaseLootDropMessage item;
                        global::System.Collections.Generic.List<global::Belsavel.Loot.BaseLootDropMessage> target = list;
                        // The drop is read inside its own length-limited region so the element
                        // reader stops at the entry boundary.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The null argument is cast to BaseLootDropMessage only to pick the
                        // element Read overload.
                        item = global::Belsavel.Core.Protobuf.GarnoLor.Read((global::Belsavel.Loot.BaseLootDropMessage)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // The array is sized by the count read, e.g. 2 drops give a two-slot array in
                    // wire order.
                    array = new global::Belsavel.Loot.BaseLootDropMessage[list.Count];
                    list.CopyTo(array, 0);
                    if (array != null)
                    {
                        ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.Loot.BaseLootDropMessage>)message).values = array;
                    }
                }
            }
            // Empty input gives a fresh, registered LootDropListMessage rather than null.
            if (message == null)
            {
                global::Belsavel.Loot.LootDropListMessage obj = new global::Belsavel.Loot.LootDropListMessage();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return message;
        }

        /// <summary>
        /// Writes a LootEntryListMessage, emitting each non-null LootEntryMessage as a separate
        /// field-1 entry.
        /// </summary>
        private static void Write(global::Belsavel.Loot.LootEntryListMessage message, global::ProtoBuf.ProtoWriter writer)
        {
            // Exact type required; any subclass of LootEntryListMessage is refused before anything
            // is written.
            if (((object)message).GetType() != typeof(global::Belsavel.Loot.LootEntryListMessage))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.LootEntryListMessage), ((object)message).GetType());
            }
            // values may be null, which this method treats as an empty list.
            global::Belsavel.Loot.LootEntryMessage[] values = ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.Loot.LootEntryMessage>)message).values;
            if (values != null)
            {
                global::Belsavel.Loot.LootEntryMessage[] array = values;
                // Elements go out in array order, and Read rebuilds them in that order.
                for (int i = 0; i < array.Length; i++)
                {
                    global::Belsavel.Loot.LootEntryMessage lootEntryMessage = array[i];
                    // Null entries are left out, so values {x, null} is written as a single entry.
                    if (lootEntryMessage != null)
                    {
                        // Tag for field 1, length-delimited, which Read matches with num == 1 and
                        // then StartSubItem.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        // Starts the sub-item for this entry; EndSubItem afterwards completes the
                        // length that frames the element.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(lootEntryMessage, writer);
                        // Dispatches to the LootEntryMessage Write overload for the element body.
                        global::Belsavel.Core.Protobuf.GarnoLor.Write(lootEntryMessage, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a LootEntryListMessage, accepting field 1 as LootEntryMessage entries and skipping
        /// other fields.
        /// </summary>
        private static global::Belsavel.Loot.LootEntryListMessage Read(global::Belsavel.Loot.LootEntryListMessage message, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader drives the loop, returning 0 at the end of the scope.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Branch for unknown fields, which are skipped after the instance is ensured.
                if (num != 1)
                {
                    if (message == null)
                    {
                        global::Belsavel.Loot.LootEntryListMessage obj = new global::Belsavel.Loot.LootEntryListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    // Moves past the unknown field's data so the next header read is aligned.
                    reader.SkipField();
                }
                else
                {
                    // Creates the list object on demand when the caller passed none.
                    if (message == null)
                    {
                        global::Belsavel.Loot.LootEntryListMessage obj = new global::Belsavel.Loot.LootEntryListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    global::Belsavel.Loot.LootEntryMessage[] array;
                    global::System.Collections.Generic.List<global::Belsavel.Loot.LootEntryMessage> list = new global::System.Collections.Generic.List<global::Belsavel.Loot.LootEntryMessage>();
                    // The run's field number, used to stay on field 1 while reading further
                    // entries.
                    int fieldNumber = reader.FieldNumber;
                    // Reads entries until the next header is not field 1; that header is then left
                    // for the outer loop.
                    do
                    {
                        global::Belsavel.Loot.LootEntryMessage item;
                        global::System.Collections.Generic.List<global::Belsavel.Loot.LootEntryMessage> target = list;
                        // Each entry is framed by its length prefix; the token ties StartSubItem
                        // to the EndSubItem below.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The LootEntryMessage overload parses the element itself.
                        item = global::Belsavel.Core.Protobuf.GarnoLor.Read((global::Belsavel.Loot.LootEntryMessage)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // Copies the collected entries into an array of exactly list.Count slots.
                    array = new global::Belsavel.Loot.LootEntryMessage[list.Count];
                    list.CopyTo(array, 0);
                    if (array != null)
                    {
                        ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.Loot.LootEntryMessage>)message).values = array;
                    }
                }
            }
            // Handles the case of no fields, returning an empty list object.
            if (message == null)
            {
                global::Belsavel.Loot.LootEntryListMessage obj = new global::Belsavel.Loot.LootEntryListMessage();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return message;
        }

        /// <summary>
        /// Writes a LootPoolListMessage as repeated field-1 entries, one per non-null
        /// LootPoolMessage.
        /// </summary>
        private static void Write(global::Belsavel.Loot.LootPoolListMessage message, global::ProtoBuf.ProtoWriter writer)
        {
            // Only an exact LootPoolListMessage is accepted; any other runtime type throws via
            // ThrowUnexpectedSubtype.
            if (((object)message).GetType() != typeof(global::Belsavel.Loot.LootPoolListMessage))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.LootPoolListMessage), ((object)message).GetType());
            }
            global::Belsavel.Loot.LootPoolMessage[] values = ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.Loot.LootPoolMessage>)message).values;
            // A null values array produces no output, the same as an empty one.
            if (values != null)
            {
                global::Belsavel.Loot.LootPoolMessage[] array = values;
                for (int i = 0; i < array.Length; i++)
                {
                    global::Belsavel.Loot.LootPoolMessage lootPoolMessage = array[i];
                    // Null pools are skipped, so they do not appear after a round trip.
                    if (lootPoolMessage != null)
                    {
                        // Field 1, length-delimited; the element's length is known only after it
                        // is written, which the sub-item token handles.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(lootPoolMessage, writer);
                        // The LootPoolMessage Write overload writes the pool's own fields inside
                        // the framed entry.
                        global::Belsavel.Core.Protobuf.GarnoLor.Write(lootPoolMessage, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a LootPoolListMessage from the current scope, parsing field-1 entries as
        /// LootPoolMessage.
        /// </summary>
        private static global::Belsavel.Loot.LootPoolListMessage Read(global::Belsavel.Loot.LootPoolListMessage message, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // Loop over all fields in scope; 0 from ReadFieldHeader ends it.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Non-list fields are tolerated and skipped.
                if (num != 1)
                {
                    if (message == null)
                    {
                        global::Belsavel.Loot.LootPoolListMessage obj = new global::Belsavel.Loot.LootPoolListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    reader.SkipField();
                }
                else
                {
                    // Field 1 found; the instance is created here if it was not supplied.
                    if (message == null)
                    {
                        global::Belsavel.Loot.LootPoolListMessage obj = new global::Belsavel.Loot.LootPoolListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    global::Belsavel.Loot.LootPoolMessage[] array;
                    global::System.Collections.Generic.List<global::Belsavel.Loot.LootPoolMessage> list = new global::System.Collections.Generic.List<global::Belsavel.Loot.LootPoolMessage>();
                    // Field number kept for TryReadFieldHeader.
                    int fieldNumber = reader.FieldNumber;
                    // One LootPoolMessage per pass; the loop stops at the first header that is not
                    // field 1 or at the end of the scope.
                    do
                    {
                        global::Belsavel.Loot.LootPoolMessage item;
                        global::System.Collections.Generic.List<global::Belsavel.Loot.LootPoolMessage> target = list;
                        // Limits the reader to this pool's bytes while it is parsed.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The cast picks the LootPoolMessage overload of Read.
                        item = global::Belsavel.Core.Protobuf.GarnoLor.Read((global::Belsavel.Loot.LootPoolMessage)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // Array length equals the number of pools read, e.g. 6 pools give 6 slots.
                    array = new global::Belsavel.Loot.LootPoolMessage[list.Count];
                    list.CopyTo(array, 0);
                    if (array != null)
                    {
                        ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.Loot.LootPoolMessage>)message).values = array;
                    }
                }
            }
            // No fields in the input still yields a registered, empty LootPoolListMessage.
            if (message == null)
            {
                global::Belsavel.Loot.LootPoolListMessage obj = new global::Belsavel.Loot.LootPoolListMessage();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return message;
        }

        /// <summary>
        /// Writes a MembershipPackageListMessage as repeated field-1 entries of
        /// MembershipPackageMessage.
        /// </summary>
        private static void Write(global::Belsavel.Membership.MembershipPackageListMessage message, global::ProtoBuf.ProtoWriter writer)
        {
            // The exact-type check rejects derived list types before any bytes are written.
            if (((object)message).GetType() != typeof(global::Belsavel.Membership.MembershipPackageListMessage))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Membership.MembershipPackageListMessage), ((object)message).GetType());
            }
            global::Belsavel.Membership.MembershipPackageMessage[] values = ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.Membership.MembershipPackageMessage>)message).values;
            // Nothing is emitted when values is null.
            if (values != null)
            {
                global::Belsavel.Membership.MembershipPackageMessage[] array = values;
                for (int i = 0; i < array.Length; i++)
                {
                    global::Belsavel.Membership.MembershipPackageMessage membershipPackageMessage = array[i];
                    // Null packages are left out of the output, so read-back arrays can be shorter
                    // than the original.
                    if (membershipPackageMessage != null)
                    {
                        // Field 1, length-delimited, matching what Read expects.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        // Opens the framed region for one package; the token is closed after the
                        // package body is written.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(membershipPackageMessage, writer);
                        // Delegates to the MembershipPackageMessage Write overload.
                        global::Belsavel.Core.Protobuf.GarnoLor.Write(membershipPackageMessage, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a MembershipPackageListMessage, taking field-1 entries as MembershipPackageMessage
        /// and skipping all others.
        /// </summary>
        private static global::Belsavel.Membership.MembershipPackageListMessage Read(global::Belsavel.Membership.MembershipPackageListMessage message, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of scope, ending the read.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Unknown field numbers take the skip path.
                if (num != 1)
                {
                    if (message == null)
                    {
                        global::Belsavel.Membership.MembershipPackageListMessage obj = new global::Belsavel.Membership.MembershipPackageListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    // Skips the unknown field's payload so reading stays aligned.
                    reader.SkipField();
                }
                else
                {
                    // Ensures the result instance before collecting packages.
                    if (message == null)
                    {
                        global::Belsavel.Membership.MembershipPackageListMessage obj = new global::Belsavel.Membership.MembershipPackageListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    global::Belsavel.Membership.MembershipPackageMessage[] array;
                    global::System.Collections.Generic.List<global::Belsavel.Membership.MembershipPackageMessage> list = new global::System.Collections.Generic.List<global::Belsavel.Membership.MembershipPackageMessage>();
                    // Field number of the current run for the continuation check.
                    int fieldNumber = reader.FieldNumber;
                    // The first package's header is already consumed, so the body runs at least
                    // once before TryReadFieldHeader is asked.
                    do
                    {
                        global::Belsavel.Membership.MembershipPackageMessage item;
                        global::System.Collections.Generic.List<global::Belsavel.Membership.MembershipPackageMessage> target = list;
                        // Each package is read within its own length-limited region.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Element overload selected by the cast to MembershipPackageMessage.
                        item = global::Belsavel.Core.Protobuf.GarnoLor.Read((global::Belsavel.Membership.MembershipPackageMessage)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // The collected packages become an array of list.Count slots in wire order.
                    array = new global::Belsavel.Membership.MembershipPackageMessage[list.Count];
                    list.CopyTo(array, 0);
                    if (array != null)
                    {
                        ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.Membership.MembershipPackageMessage>)message).values = array;
                    }
                }
            }
            // An empty scope still produces an instance.
            if (message == null)
            {
                global::Belsavel.Membership.MembershipPackageListMessage obj = new global::Belsavel.Membership.MembershipPackageListMessage();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return message;
        }

        /// <summary>
        /// Writes a PayoutPoolListMessage as one field-1 entry per non-null PayoutPoolMessage.
        /// </summary>
        private static void Write(global::Belsavel.Payouts.PayoutPoolListMessage message, global::ProtoBuf.ProtoWriter writer)
        {
            // Only an exact PayoutPoolListMessage passes; subclasses and null are refused.
            if (((object)message).GetType() != typeof(global::Belsavel.Payouts.PayoutPoolListMessage))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Payouts.PayoutPoolListMessage), ((object)message).GetType());
            }
            global::Belsavel.Payouts.PayoutPoolMessage[] values = ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.Payouts.PayoutPoolMessage>)message).values;
            // A null values array yields no entries.
            if (values != null)
            {
                global::Belsavel.Payouts.PayoutPoolMessage[] array = values;
                for (int i = 0; i < array.Length; i++)
                {
                    global::Belsavel.Payouts.PayoutPoolMessage payoutPoolMessage = array[i];
                    // Null pools are dropped, so values {p, null, q} comes back as {p', q'}.
                    if (payoutPoolMessage != null)
                    {
                        // Field 1, wire type String, i.e. length-delimited.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        // The token from StartSubItem is completed by EndSubItem once the pool
                        // body is written.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(payoutPoolMessage, writer);
                        // Hands the element to the PayoutPoolMessage Write overload.
                        global::Belsavel.Core.Protobuf.GarnoLor.Write(payoutPoolMessage, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a PayoutPoolListMessage, parsing field-1 entries as PayoutPoolMessage.
        /// </summary>
        private static global::Belsavel.Payouts.PayoutPoolListMessage Read(global::Belsavel.Payouts.PayoutPoolListMessage message, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // Runs until ReadFieldHeader reports the end of the scope.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Fields other than 1 are skipped.
                if (num != 1)
                {
                    if (message == null)
                    {
                        global::Belsavel.Payouts.PayoutPoolListMessage obj = new global::Belsavel.Payouts.PayoutPoolListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    // Consumes the unknown payload by wire type.
                    reader.SkipField();
                }
                else
                {
                    // Instance created on demand for the list data.
                    if (message == null)
                    {
                        global::Belsavel.Payouts.PayoutPoolListMessage obj = new global::Belsavel.Payouts.PayoutPoolListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    global::Belsavel.Payouts.PayoutPoolMessage[] array;
                    global::System.Collections.Generic.List<global::Belsavel.Payouts.PayoutPoolMessage> list = new global::System.Collections.Generic.List<global::Belsavel.Payouts.PayoutPoolMessage>();
                    // Keeps the field number so only further field-1 headers continue the run.
                    int fieldNumber = reader.FieldNumber;
                    // Reads pools one per pass while the next header is field 1.
                    do
                    {
                        global::Belsavel.Payouts.PayoutPoolMessage item;
                        global::System.Collections.Generic.List<global::Belsavel.Payouts.PayoutPoolMessage> target = list;
                        // Confines the reader to one pool's bytes.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The PayoutPoolMessage overload parses the element.
                        item = global::Belsavel.Core.Protobuf.GarnoLor.Read((global::Belsavel.Payouts.PayoutPoolMessage)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));

                    // Pools are copied into an array sized to the count read.
                    array = new global::Belsavel.Payouts.PayoutPoolMessage[list.Count];
                    list.CopyTo(array, 0);
                    if (array != null)
                    {
                        ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.Payouts.PayoutPoolMessage>)message).values = array;
                    }
                }
            }
            // Returns an empty instance when the scope held no fields.
            if (message == null)
            {
                global::Belsavel.Payouts.PayoutPoolListMessage obj = new global::Belsavel.Payouts.PayoutPoolListMessage();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return message;
        }

        /// <summary>
        /// Writes a PuzzleItemRewardListMessage as repeated field-1 entries of
        /// PuzzleItemRewardMessage.
        /// </summary>
        private static void Write(global::Belsavel.Puzzle.PuzzleItemRewardListMessage message, global::ProtoBuf.ProtoWriter writer)
        {
            // Exact-type check on the wrapper; any other runtime type throws.
            if (((object)message).GetType() != typeof(global::Belsavel.Puzzle.PuzzleItemRewardListMessage))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.PuzzleItemRewardListMessage), ((object)message).GetType());
            }
            global::Belsavel.Puzzle.PuzzleItemRewardMessage[] values = ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.Puzzle.PuzzleItemRewardMessage>)message).values;
            // Empty or null values both write nothing.
            if (values != null)
            {
                global::Belsavel.Puzzle.PuzzleItemRewardMessage[] array = values;
                for (int i = 0; i < array.Length; i++)
                {
                    global::Belsavel.Puzzle.PuzzleItemRewardMessage puzzleItemRewardMessage = array[i];
                    // Null rewards are skipped without a placeholder.
                    if (puzzleItemRewardMessage != null)
                    {
                        // Field 1, length-delimited.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        // Begins the framed entry for one reward.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(puzzleItemRewardMessage, writer);
                        // Element body is written by the PuzzleItemRewardMessage overload.
                        global::Belsavel.Core.Protobuf.GarnoLor.Write(puzzleItemRewardMessage, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a PuzzleItemRewardListMessage, building PuzzleItemRewardMessage elements from
        /// field 1.
        /// </summary>
        private static global::Belsavel.Puzzle.PuzzleItemRewardListMessage Read(global::Belsavel.Puzzle.PuzzleItemRewardListMessage message, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // Loop ends when ReadFieldHeader returns 0.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Skips any field that is not 1.
                if (num != 1)
                {
                    if (message == null)
                    {
                        global::Belsavel.Puzzle.PuzzleItemRewardListMessage obj = new global::Belsavel.Puzzle.PuzzleItemRewardListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    reader.SkipField();
                }
                else
                {
                    // Creates the instance if the caller did not pass one.
                    if (message == null)
                    {
                        global::Belsavel.Puzzle.PuzzleItemRewardListMessage obj = new global::Belsavel.Puzzle.PuzzleItemRewardListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    global::Belsavel.Puzzle.PuzzleItemRewardMessage[] array;
                    global::System.Collections.Generic.List<global::Belsavel.Puzzle.PuzzleItemRewardMessage> list = new global::System.Collections.Generic.List<global::Belsavel.Puzzle.PuzzleItemRewardMessage>();
                    // Field number kept for the run check.
                    int fieldNumber = reader.FieldNumber;
                    // Reads rewards while consecutive headers are field 1.
                    do
                    {
                        global::Belsavel.Puzzle.PuzzleItemRewardMessage item;
                        global::System.Collections.Generic.List<global::Belsavel.Puzzle.PuzzleItemRewardMessage> target = list;
                        // Each reward is parsed inside its own length-limited region.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The PuzzleItemRewardMessage overload is picked by the cast.
                        item = global::Belsavel.Core.Protobuf.GarnoLor.Read((global::Belsavel.Puzzle.PuzzleItemRewardMessage)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // Array sized to the count read, e.g. 3 rewards give 3 slots.
                    array = new global::Belsavel.Puzzle.PuzzleItemRewardMessage[list.Count];
                    list.CopyTo(array, 0);
                    if (array != null)
                    {
                        ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.Puzzle.PuzzleItemRewardMessage>)message).values = array;
                    }
                }
            }
            // Returns an instance even for an empty scope.
            if (message == null)
            {
                global::Belsavel.Puzzle.PuzzleItemRewardListMessage obj = new global::Belsavel.Puzzle.PuzzleItemRewardListMessage();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return message;
        }

        /// <summary>
        /// Writes a QuestListMessage as repeated field-1 entries of QuestMessage, in array order.
        /// </summary>
        private static void Write(global::Belsavel.Core.GameContext.QuestListMessage message, global::ProtoBuf.ProtoWriter writer)
        {
            // Only an exact QuestListMessage is accepted.
            if (((object)message).GetType() != typeof(global::Belsavel.Core.GameContext.QuestListMessage))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.QuestListMessage), ((object)message).GetType());
            }
            global::Belsavel.Core.GameContext.QuestMessage[] values = ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.Core.GameContext.QuestMessage>)message).values;
            // A null values array gives empty output.
            if (values != null)
            {
                global::Belsavel.Core.GameContext.QuestMessage[] array = values;
                for (int i = 0; i < array.Length; i++)
                {
                    global::Belsavel.Core.GameContext.QuestMessage questMessage = array[i];
                    // Null quests are skipped, so they are absent after reading back.
                    if (questMessage != null)
                    {
                        // Field 1, length-delimited, as the QuestListMessage Read expects.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        // Frames one quest; the length is completed at EndSubItem.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(questMessage, writer);
                        // The QuestMessage Write overload writes the quest body.
                        global::Belsavel.Core.Protobuf.GarnoLor.Write(questMessage, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a QuestListMessage, parsing field-1 entries as QuestMessage and skipping other
        /// fields.
        /// </summary>
        private static global::Belsavel.Core.GameContext.QuestListMessage Read(global::Belsavel.Core.GameContext.QuestListMessage message, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // Stops at the end of this scope, when ReadFieldHeader returns 0.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Non-1 fields are skipped after the instance is ensured.
                if (num != 1)
                {
                    if (message == null)
                    {
                        global::Belsavel.Core.GameContext.QuestListMessage obj = new global::Belsavel.Core.GameContext.QuestListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    reader.SkipField();
                }
                else
                {
                    // Ensures an instance exists before quests are stored.
                    if (message == null)
                    {
                        global::Belsavel.Core.GameContext.QuestListMessage obj = new global::Belsavel.Core.GameContext.QuestListMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        message = obj;
                    }
                    global::Belsavel.Core.GameContext.QuestMessage[] array;
                    global::System.Collections.Generic.List<global::Belsavel.Core.GameContext.QuestMessage> list = new global::System.Collections.Generic.List<global::Belsavel.Core.GameContext.QuestMessage>();
                    // Field number kept so the inner loop stays on field 1.
                    int fieldNumber = reader.FieldNumber;
                    // Reads at least one quest, since its header is already consumed, then
                    // continues while the next header is field 1.
                    do
                    {
                        global::Belsavel.Core.GameContext.QuestMessage item;
                        global::System.Collections.Generic.List<global::Belsavel.Core.GameContext.QuestMessage> target = list;
                        // Limits the reader to this quest's bytes.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The QuestMessage overload parses the quest.
                        item = global::Belsavel.Core.Protobuf.GarnoLor.Read((global::Belsavel.Core.GameContext.QuestMessage)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // Quests go into an array of list.Count slots in wire order.
                    array = new global::Belsavel.Core.GameContext.QuestMessage[list.Count];
                    list.CopyTo(array, 0);
                    if (array != null)
                    {
                        ((global::Belsavel.Core.Protobuf.ProtobufList<global::Belsavel.Core.GameContext.QuestMessage>)message).values = array;
                    }
                }
            }
            // An empty scope still yields a registered QuestListMessage.
            if (message == null)
            {
                global::Belsavel.Core.GameContext.QuestListMessage obj = new global::Belsavel.Core.GameContext.QuestListMessage();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return message;
        }
    }
}
