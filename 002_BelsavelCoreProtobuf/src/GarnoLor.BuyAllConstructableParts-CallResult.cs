/*
 * Holds protobuf-net read and write routines for the shop's buy change events, a cached purchase
 * transaction and an API call result, all on the GarnoLor type model. Each Read loops over field
 * headers until ReadFieldHeader returns zero, creating the target object only when it is first
 * needed. It dispatches on the field number and skips any field number it does not know. Each
 * Write first rejects subclasses, then writes the fields in ascending field-number order. It
 * leaves out null references but writes every int and bool field even when it is zero or false.
 * Nested messages are framed by StartSubItem/EndSubItem pairs and handed to the Read or Write
 * overload for their own type, so the whole message tree is walked by overload resolution.
 */
namespace Belsavel.Core.Protobuf
{
    using ProtoBuf;
    using ProtoBuf.Meta;
    using Belsavel.Core;
    using Belsavel.Core.API;
    using Belsavel.Core.ChangeEvents;
    using Belsavel.Shop;
    using Belsavel.WorldEvent.ChangeEvents;
    using System;
    using System.Collections.Generic;

    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// Decodes field 1 as a nested ChangeEventMessage and field 2 as the int itemId, and skips
        /// every other field. A non-null obj passed in is filled in place rather than replaced, and
        /// a field that repeats overwrites (itemId) or merges into (ChangeEventMessage) what was
        /// read before. The method never returns null, even for an empty message.
        /// </summary>
        private static BuyAllConstructablePartsChangeEventMessage Read(BuyAllConstructablePartsChangeEventMessage obj, ProtoReader reader)
        {
            int field;
            // ReadFieldHeader yields zero once the reader reaches the end of the current sub-item
            // or stream, which is the only way out of this loop.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    // The message is built lazily so that a caller-supplied instance is kept.
                    // NoteObject registers a freshly built instance with the reader before any
                    // nested data is read into it.
                    if (obj == null)
                    {
                        BuyAllConstructablePartsChangeEventMessage message = new BuyAllConstructablePartsChangeEventMessage();
                        ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    // StartSubItem consumes the length prefix and limits the reader to the nested
                    // message's bytes; EndSubItem with the same token restores the outer limit.
                    // Skipping either call leaves the reader misaligned for the following fields.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The current obj.ChangeEventMessage is passed in so that a second field-1
                    // occurrence merges into the same nested instance instead of discarding the
                    // first.
                    ChangeEventMessage changeEventMessage = Read(obj.ChangeEventMessage, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // A null result leaves the existing nested value untouched rather than
                    // clearing it.
                    if (changeEventMessage != null)
                    {
                        obj.ChangeEventMessage = changeEventMessage;
                    }
                }
                else if (field != 2)
                {
                    // Unknown field numbers still force the object into existence, so a message
                    // made only of unknown fields comes back as an empty instance rather than
                    // null.
                    if (obj == null)
                    {
                        BuyAllConstructablePartsChangeEventMessage message = new BuyAllConstructablePartsChangeEventMessage();
                        ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    // SkipField uses the wire type from the header to step over the value, which
                    // lets fields this code does not know about pass through without breaking the
                    // read.
                    reader.SkipField();
                }
                else
                {
                    if (obj == null)
                    {
                        BuyAllConstructablePartsChangeEventMessage message = new BuyAllConstructablePartsChangeEventMessage();
                        ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    // Field 2 is a varint int32; if it appears more than once, the last value
                    // wins.
                    int itemId = reader.ReadInt32();
                    obj.itemId = itemId;
                }
            }
            // Reached when the message had no fields at all, for example a zero-length nested
            // block, so callers always get an instance back.
            if (obj == null)
            {
                BuyAllConstructablePartsChangeEventMessage message = new BuyAllConstructablePartsChangeEventMessage();
                ProtoReader.NoteObject(message, reader);
                obj = message;
            }
            return obj;
        }

        /// <summary>
        /// Writes field 1 (nested ChangeEventMessage), fields 2 and 3 (repeated itemIds and
        /// quantities), and fields 4 and 5 (trackingSource and targetItemId).
        /// </summary>
        private static void Write(BuyAllItemsChangeEventMessage obj, ProtoWriter writer)
        {
            // This layout is fixed to the exact type, so an instance of any derived class is
            // refused through ThrowUnexpectedSubtype instead of being written with the base fields
            // only.
            if (obj.GetType() != typeof(BuyAllItemsChangeEventMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(BuyAllItemsChangeEventMessage), obj.GetType());
            }
            ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
            if (changeEventMessage != null)
            {
                // WireType.String is the length-delimited wire type. StartSubItem holds the place
                // for the length prefix, and EndSubItem fills it in once the nested bytes are
                // known.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(changeEventMessage, writer);
                Write(changeEventMessage, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            List<int> itemIds = obj.itemIds;
            if (itemIds != null)
            {
                // The list is written unpacked, with one header and varint per element. For
                // example, itemIds [7, 9] become the bytes 0x10 0x07 0x10 0x09. A null or empty
                // list writes nothing, and the reader then creates no list.
                foreach (int itemId in itemIds)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(itemId, writer);
                }
            }
            // quantities is written as its own repeated field 3; nothing here checks that it has
            // the same number of entries as itemIds.
            List<int> quantities = obj.quantities;
            if (quantities != null)
            {
                foreach (int quantity in quantities)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(quantity, writer);
                }
            }
            // trackingSource and targetItemId are written even when they are zero, so every
            // encoded message carries fields 4 and 5.
            int trackingSource = obj.trackingSource;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(trackingSource, writer);
            int targetItemId = obj.targetItemId;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(targetItemId, writer);
        }

        /// <summary>
        /// Mirrors the writer above for fields 1 to 5. The two repeated int fields are accepted
        /// both in the unpacked form the writer emits and in the packed, length-delimited form, and
        /// any other field number is skipped.
        /// </summary>
        private static BuyAllItemsChangeEventMessage Read(BuyAllItemsChangeEventMessage obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                List<int> list;
                int fieldNumber;
                if (field == 1)
                {
                    if (obj == null)
                    {
                        BuyAllItemsChangeEventMessage message = new BuyAllItemsChangeEventMessage();
                        ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    ChangeEventMessage changeEventMessage = Read(obj.ChangeEventMessage, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (changeEventMessage != null)
                    {
                        obj.ChangeEventMessage = changeEventMessage;
                    }
                }
                else if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (field != 5)
                            {
                                if (obj == null)
                                {
                                    BuyAllItemsChangeEventMessage message = new BuyAllItemsChangeEventMessage();
                                    ProtoReader.NoteObject(message, reader);
                                    obj = message;
                                }
                                reader.SkipField();
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    BuyAllItemsChangeEventMessage message = new BuyAllItemsChangeEventMessage();
                                    ProtoReader.NoteObject(message, reader);
                                    obj = message;
                                }
                                fieldNumber = reader.ReadInt32();
                                obj.targetItemId = fieldNumber;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                BuyAllItemsChangeEventMessage message = new BuyAllItemsChangeEventMessage();
                                ProtoReader.NoteObject(message, reader);
                                obj = message;
                            }
                            fieldNumber = reader.ReadInt32();
                            obj.trackingSource = fieldNumber;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            BuyAllItemsChangeEventMessage message = new BuyAllItemsChangeEventMessage();
                            ProtoReader.NoteObject(message, reader);
                            obj = message;
                        }
                        // Each run of field 3 starts a new list that replaces obj.quantities. A
                        // list already on a passed-in obj, or one from an earlier run separated
                        // from this one by another field, is not kept.
                        list = null;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // Unpacked form: the first header is already consumed. The loop reads a
                        // value, then TryReadFieldHeader consumes the next header only if it
                        // carries the same field number. For example, the entries [3:2][3:5][4:1]
                        // give quantities [2, 5] and leave field 4 for the outer loop.
                        if (reader.WireType != WireType.String)
                        {
                            fieldNumber = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // Packed form: one length-delimited block holds back-to-back varints,
                            // and HasSubValue stays true while bytes remain inside that block.
                            SubItemToken token4 = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                list.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token4, reader);
                        }
                        if (list != null)
                        {
                            obj.quantities = list;
                        }
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        BuyAllItemsChangeEventMessage message = new BuyAllItemsChangeEventMessage();
                        ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    // Same list handling as field 3, applied to itemIds: each run of field 2
                    // builds a new list that replaces whatever obj.itemIds held.
                    list = null;
                    if (list == null)
                    {
                        list = new List<int>();
                    }
                    // A non-String wire type means separate unpacked entries; String means a
                    // single packed block.
                    if (reader.WireType != WireType.String)
                    {
                        fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        SubItemToken token3 = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            list.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token3, reader);
                    }
                    if (list != null)
                    {
                        obj.itemIds = list;
                    }
                }
            }
            // Covers an input with no fields, so the caller always receives a non-null message.
            if (obj == null)
            {
                BuyAllItemsChangeEventMessage message = new BuyAllItemsChangeEventMessage();
                ProtoReader.NoteObject(message, reader);
                obj = message;
            }
            return obj;
        }

        /// <summary>
        /// Writes only field 1, the wrapped BuyItemChangeEventMessage. When that is null, nothing
        /// is written, and reading the result back gives an instance whose
        /// BuyItemChangeEventMessage is null.
        /// </summary>
        private static void Write(BuyAndStoreItemChangeEventMessage obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(BuyAndStoreItemChangeEventMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(BuyAndStoreItemChangeEventMessage), obj.GetType());
            }
            BuyItemChangeEventMessage buyItemChangeEventMessage = obj.BuyItemChangeEventMessage;
            if (buyItemChangeEventMessage != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(buyItemChangeEventMessage, writer);
                // Resolves to the BuyItemChangeEventMessage writer below, which in turn emits its
                // own ChangeEventMessage, itemId and quantity inside this length-delimited block.
                Write(buyItemChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Accepts only field 1, read through the BuyItemChangeEventMessage reader below; every
        /// other field is skipped.
        /// </summary>
        private static BuyAndStoreItemChangeEventMessage Read(BuyAndStoreItemChangeEventMessage obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (obj == null)
                    {
                        BuyAndStoreItemChangeEventMessage message = new BuyAndStoreItemChangeEventMessage();
                        ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The existing wrapped message is passed in, so repeated field-1 blocks merge
                    // into one instance.
                    BuyItemChangeEventMessage buyItemChangeEventMessage = Read(obj.BuyItemChangeEventMessage, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (buyItemChangeEventMessage != null)
                    {
                        obj.BuyItemChangeEventMessage = buyItemChangeEventMessage;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        BuyAndStoreItemChangeEventMessage message = new BuyAndStoreItemChangeEventMessage();
                        ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    reader.SkipField();
                }
            }
            if (obj == null)
            {
                BuyAndStoreItemChangeEventMessage message = new BuyAndStoreItemChangeEventMessage();
                ProtoReader.NoteObject(message, reader);
                obj = message;
            }
            return obj;
        }

        /// <summary>
        /// Writes the nested ChangeEventMessage at field 1 when present, and always writes itemId
        /// at field 2 and quantity at field 3. For example, quantity 3 becomes header byte 0x18 (3
        /// &lt;&lt; 3 | 0) followed by 0x03.
        /// </summary>
        private static void Write(BuyItemChangeEventMessage obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(BuyItemChangeEventMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(BuyItemChangeEventMessage), obj.GetType());
            }
            ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
            if (changeEventMessage != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(changeEventMessage, writer);
                Write(changeEventMessage, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            int itemId = obj.itemId;
            // A negative itemId is still written as a varint int32, which the protobuf encoding
            // sign-extends to ten bytes.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemId, writer);
            int quantity = obj.quantity;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(quantity, writer);
        }

        /// <summary>
        /// Reads the layout written above: field 1 is merged into the nested ChangeEventMessage,
        /// fields 2 and 3 are plain int32 values where the last occurrence wins, and anything else
        /// is skipped.
        /// </summary>
        private static BuyItemChangeEventMessage Read(BuyItemChangeEventMessage obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (obj == null)
                    {
                        BuyItemChangeEventMessage message = new BuyItemChangeEventMessage();
                        ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    ChangeEventMessage changeEventMessage = Read(obj.ChangeEventMessage, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (changeEventMessage != null)
                    {
                        obj.ChangeEventMessage = changeEventMessage;
                    }
                }
                else if (field != 2)
                {
                    if (field != 3)
                    {
                        if (obj == null)
                        {
                            BuyItemChangeEventMessage message = new BuyItemChangeEventMessage();
                            ProtoReader.NoteObject(message, reader);
                            obj = message;
                        }
                        reader.SkipField();
                    }
                    else
                    {
                        if (obj == null)
                        {
                            BuyItemChangeEventMessage message = new BuyItemChangeEventMessage();
                            ProtoReader.NoteObject(message, reader);
                            obj = message;
                        }
                        // The quantity is taken as read, with no range check, so zero or negative
                        // values reach the object unchanged.
                        int quantity = reader.ReadInt32();
                        obj.quantity = quantity;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        BuyItemChangeEventMessage message = new BuyItemChangeEventMessage();
                        ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    int itemId = reader.ReadInt32();
                    obj.itemId = itemId;
                }
            }
            // With no fields present, itemId and quantity keep whatever the new instance starts
            // with.
            if (obj == null)
            {
                BuyItemChangeEventMessage message = new BuyItemChangeEventMessage();
                ProtoReader.NoteObject(message, reader);
                obj = message;
            }
            return obj;
        }

        /// <summary>
        /// Writes six fields: a nested ChangeEventMessage (1), worldEventId (2), a nested
        /// ItemQuantityMessage (3), threshold (4), favorCost (5) and isBuyThreshold (6). Only the
        /// two nested messages can be left out.
        /// </summary>
        private static void Write(BuyWorldEventResourceChangeEventMessage obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(BuyWorldEventResourceChangeEventMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(BuyWorldEventResourceChangeEventMessage), obj.GetType());
            }
            ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
            if (changeEventMessage != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(changeEventMessage, writer);
                Write(changeEventMessage, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            int worldEventId = obj.worldEventId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(worldEventId, writer);
            // A null itemQuantity omits field 3 entirely. On reading, the value then stays as it
            // was on the target object.
            Belsavel.Items.ItemQuantityMessage itemQuantity = obj.itemQuantity;
            if (itemQuantity != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(itemQuantity, writer);
                Write(itemQuantity, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
            int threshold = obj.threshold;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(threshold, writer);
            int favorCost = obj.favorCost;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(favorCost, writer);
            // The bool is encoded as a varint of 1 or 0, so true becomes bytes 0x30 0x01.
            bool isBuyThreshold = obj.isBuyThreshold;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isBuyThreshold, writer);
        }

        /// <summary>
        /// Reads the six-field layout written above. Nested fields 1 and 3 merge into existing
        /// instances, scalar fields 2 and 4 to 6 take the last value seen, and any other field is
        /// skipped.
        /// </summary>
        private static BuyWorldEventResourceChangeEventMessage Read(BuyWorldEventResourceChangeEventMessage obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (obj == null)
                    {
                        BuyWorldEventResourceChangeEventMessage message = new BuyWorldEventResourceChangeEventMessage();
                        ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    ChangeEventMessage changeEventMessage = Read(obj.ChangeEventMessage, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (changeEventMessage != null)
                    {
                        obj.ChangeEventMessage = changeEventMessage;
                    }
                }
                else if (field != 2)
                {
                    int fieldNumber;
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (field != 5)
                            {
                                if (field != 6)
                                {
                                    if (obj == null)
                                    {
                                        BuyWorldEventResourceChangeEventMessage message = new BuyWorldEventResourceChangeEventMessage();
                                        ProtoReader.NoteObject(message, reader);
                                        obj = message;
                                    }
                                    reader.SkipField();
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        BuyWorldEventResourceChangeEventMessage message = new BuyWorldEventResourceChangeEventMessage();
                                        ProtoReader.NoteObject(message, reader);
                                        obj = message;
                                    }
                                    // ReadBoolean reads a varint and treats any non-zero value as
                                    // true.
                                    bool flag = reader.ReadBoolean();
                                    obj.isBuyThreshold = flag;
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    BuyWorldEventResourceChangeEventMessage message = new BuyWorldEventResourceChangeEventMessage();
                                    ProtoReader.NoteObject(message, reader);
                                    obj = message;
                                }
                                fieldNumber = reader.ReadInt32();
                                obj.favorCost = fieldNumber;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                BuyWorldEventResourceChangeEventMessage message = new BuyWorldEventResourceChangeEventMessage();
                                ProtoReader.NoteObject(message, reader);
                                obj = message;
                            }
                            fieldNumber = reader.ReadInt32();
                            obj.threshold = fieldNumber;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            BuyWorldEventResourceChangeEventMessage message = new BuyWorldEventResourceChangeEventMessage();
                            ProtoReader.NoteObject(message, reader);
                            obj = message;
                        }
                        // The current itemQuantity is handed to the nested read so that a repeated
                        // field 3 merges into it. A null result keeps the old value.
                        Belsavel.Items.ItemQuantityMessage itemQuantity = obj.itemQuantity;
                        SubItemToken token3 = ProtoReader.StartSubItem(reader);
                        Belsavel.Items.ItemQuantityMessage readItemQuantity = Read(itemQuantity, reader);
                        ProtoReader.EndSubItem(token3, reader);
                        Belsavel.Items.ItemQuantityMessage newItemQuantity = readItemQuantity;
                        if (newItemQuantity != null)
                        {
                            obj.itemQuantity = newItemQuantity;
                        }
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        BuyWorldEventResourceChangeEventMessage message = new BuyWorldEventResourceChangeEventMessage();
                        ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    int worldEventId = reader.ReadInt32();
                    obj.worldEventId = worldEventId;
                }
            }
            if (obj == null)
            {
                BuyWorldEventResourceChangeEventMessage message = new BuyWorldEventResourceChangeEventMessage();
                ProtoReader.NoteObject(message, reader);
                obj = message;
            }
            return obj;
        }

        /// <summary>
        /// Writes productId (1) and transactionId (2) as length-delimited UTF-8 strings, and the
        /// wrapped apiRequestMessage (3) as a nested message. Each one is left out when it is null.
        /// </summary>
        private static void Write(CachedTransactionMessage obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(CachedTransactionMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(CachedTransactionMessage), obj.GetType());
            }
            string productId = obj.productId;
            if (productId != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(productId, writer);
            }
            string transactionId = obj.transactionId;
            if (transactionId != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(transactionId, writer);
            }
            // The request is stored as a SelfDescribingProtobufMessage and written through that
            // type's own writer inside a length-delimited block.
            SelfDescribingProtobufMessage apiRequestMessage = obj.apiRequestMessage;
            if (apiRequestMessage != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(apiRequestMessage, writer);
                Write(apiRequestMessage, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Reads productId, transactionId and the nested apiRequestMessage back, and skips any
        /// other field. The two string fields take the last occurrence.
        /// </summary>
        private static CachedTransactionMessage Read(CachedTransactionMessage obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                string text;
                if (field == 1)
                {
                    if (obj == null)
                    {
                        CachedTransactionMessage message = new CachedTransactionMessage();
                        ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    // The null check means a string read back never clears a value already on a
                    // caller-supplied object.
                    text = reader.ReadString();
                    if (text != null)
                    {
                        obj.productId = text;
                    }
                }
                else if (field != 2)
                {
                    if (field != 3)
                    {
                        if (obj == null)
                        {
                            CachedTransactionMessage message = new CachedTransactionMessage();
                            ProtoReader.NoteObject(message, reader);
                            obj = message;
                        }
                        reader.SkipField();
                    }
                    else
                    {
                        if (obj == null)
                        {
                            CachedTransactionMessage message = new CachedTransactionMessage();
                            ProtoReader.NoteObject(message, reader);
                            obj = message;
                        }
                        // The existing request message is passed in so that repeated field-3
                        // blocks are merged into it.
                        SelfDescribingProtobufMessage apiRequestMessage = obj.apiRequestMessage;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        SelfDescribingProtobufMessage readApiRequest = Read(apiRequestMessage, reader);
                        ProtoReader.EndSubItem(token, reader);
                        SelfDescribingProtobufMessage newApiRequest = readApiRequest;
                        if (newApiRequest != null)
                        {
                            obj.apiRequestMessage = newApiRequest;
                        }
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        CachedTransactionMessage message = new CachedTransactionMessage();
                        ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    text = reader.ReadString();
                    if (text != null)
                    {
                        obj.transactionId = text;
                    }
                }
            }
            // An empty input still yields a fresh CachedTransactionMessage whose three fields are
            // unset.
            if (obj == null)
            {
                CachedTransactionMessage message = new CachedTransactionMessage();
                ProtoReader.NoteObject(message, reader);
                obj = message;
            }
            return obj;
        }

        /// <summary>
        /// Writes seven fields in order. success (1), serverTime (4), clearLocalData (5) and
        /// forceConnectionErrorDialog (7) are always written, while error (2), session (3) and
        /// returnMessage (6) are written only when non-null.
        /// </summary>
        private static void Write(CallResultMessage obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(CallResultMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(CallResultMessage), obj.GetType());
            }
            // success is written first and always, so even a result with every other field empty
            // still encodes as the two bytes 0x08 and 0x00 or 0x01.
            bool success = obj.success;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(success, writer);
            // The error is a nested ErrorMessage, written through its own overload. When success
            // is true and error is null, field 2 is simply absent.
            Belsavel.Core.API.ErrorMessage error = obj.error;
            if (error != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(error, writer);
                Write(error, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            SessionMessage session = obj.session;
            if (session != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(session, writer);
                Write(session, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
            // serverTime is a varint int32: values up to 127 take one byte after the header,
            // larger values take more, and negative values take ten.
            int serverTime = obj.serverTime;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(serverTime, writer);
            bool clearLocalData = obj.clearLocalData;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(clearLocalData, writer);
            // The payload is carried as a SelfDescribingProtobufMessage, so its contents are
            // written by that type's own writer rather than by anything specific to this result.
            SelfDescribingProtobufMessage returnMessage = obj.returnMessage;
            if (returnMessage != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token3 = ProtoWriter.StartSubItem(returnMessage, writer);
                Write(returnMessage, writer);
                ProtoWriter.EndSubItem(token3, writer);
            }
            // Written last, and even when false, as a varint 0 or 1 under field 7.
            bool forceConnectionErrorDialog = obj.forceConnectionErrorDialog;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(forceConnectionErrorDialog, writer);
        }
    }
}
