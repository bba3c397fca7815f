/*
 * Converts several bundle-pack and notice message types to and from the protobuf wire format using
 * protobuf-net's low-level ProtoWriter and ProtoReader, with one static Write and one Read
 * overload per type. Each Write checks the exact runtime type and then emits fields in ascending
 * field-number order. It skips null strings, null nested messages and null lists, but always
 * writes numeric and boolean values, even when they are zero. Nested messages are framed by
 * StartSubItem and EndSubItem around a recursive call to the overload for the nested type, so a
 * bundle pack pulls in its display info, content items and criteria. Each Read loops over field
 * headers until the reader returns zero, creates its target lazily, merges into any instance it is
 * given, skips unknown fields and never returns null.
 */
namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes the twelve display-info fields in number order. Strings and the featured-item
        /// list are written only when non-null. The two ints, the double and the bool always emit a
        /// header and a value, so a countdownTimerThreshold of 0 still costs two bytes, 0x10 0x00.
        /// Every field number here is at most 15, so each tag fits in one byte.
        /// </summary>
        private static void Write(Belsavel.BundlePacks.BundlePackDisplayInfoMessage message, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact declared type is accepted; an instance of a derived type goes to
            // ThrowUnexpectedSubtype instead of being written with just this type's fields. The
            // check dereferences message, so callers must pass a non-null instance.
            if(((object)message).GetType() != typeof(Belsavel.BundlePacks.BundlePackDisplayInfoMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.BundlePacks.BundlePackDisplayInfoMessage), ((object)message).GetType());
            string title = message.title;
            if(title != null)
            {
                // Wire type String is protobuf's length-delimited type, so the header byte is (1
                // << 3) | 2 = 0x0A, followed by the length and the UTF-8 bytes. An empty string is
                // still written, as a zero length; only null is left out.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(title, writer);
            }
            int countdownTimerThreshold = message.countdownTimerThreshold;
            // Variant means a varint. Under the protobuf wire format a negative int32 is
            // sign-extended to 64 bits, so a negative threshold takes ten bytes instead of one to
            // five.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(countdownTimerThreshold, writer);
            int discount = message.discount;
            // Written even when 0, so a reader always sees an explicit discount value from this
            // writer.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(discount, writer);
            string originalSuffixId = message.originalSuffixId;
            if(originalSuffixId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(originalSuffixId, writer);
            }
            string iconImage = message.iconImage;
            if(iconImage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(iconImage, writer);
            }
            double originalPrice = message.originalPrice;
            // The double goes out as Fixed64, eight little-endian bytes after the header (6 << 3)
            // | 1 = 0x31, so even a price of 0 takes nine bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed64, writer);
            ProtoBuf.ProtoWriter.WriteDouble(originalPrice, writer);
            string oneDollarProducSuffixId = message.oneDollarProducSuffixId;
            if(oneDollarProducSuffixId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(oneDollarProducSuffixId, writer);
            }
            bool hideTimer = message.hideTimer;
            // The bool is a varint of 0 or 1, and false is written too rather than left out.
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(hideTimer, writer);
            string labelInPlaceOfTimer = message.labelInPlaceOfTimer;
            if(labelInPlaceOfTimer != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(labelInPlaceOfTimer, writer);
            }
            string oldProduct = message.oldProduct;
            if(oldProduct != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(oldProduct, writer);
            }
            string oneDollarProductId = message.oneDollarProductId;
            if(oneDollarProductId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(oneDollarProductId, writer);
            }
            // Null and empty lists both write nothing, so a reader cannot tell them apart and ends
            // up with whatever list its target already had.
            System.Collections.Generic.List<int> featuredItemIds = message.featuredItemIds;
            if(featuredItemIds != null)
            {
                System.Collections.Generic.List<int> list = featuredItemIds;
                foreach(int itemId in list)
                {
                    // Each element gets its own field-12 header and varint, which is the unpacked
                    // layout: ids 3 and 5 become 0x60 0x03 0x60 0x05.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(itemId, writer);
                }
            }
        }
        /// <summary>
        /// Reads a display-info message, or merges one into an existing instance. When an instance
        /// is passed, scalar and string fields overwrite what it holds and featured ids are
        /// appended to its list. When null is passed, a new instance is made on the first field
        /// seen. The loop ends when ReadFieldHeader returns 0, which is the end of the input or of
        /// the enclosing sub-item.
        /// </summary>
        private static Belsavel.BundlePacks.BundlePackDisplayInfoMessage Read(Belsavel.BundlePacks.BundlePackDisplayInfoMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(field == 1)
                {
                    // This lazy-create block opens every branch. The instance is made and passed
                    // to NoteObject before any field is stored in it, so the reader has it
                    // registered from the moment it exists. Later branches find message non-null
                    // and skip the block.
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackDisplayInfoMessage)created;
                    }
                    string title = reader.ReadString();
                    // A null result leaves the prior title in place, so merging into an existing
                    // instance never clears a string field.
                    if(title != null) message.title = title;
                }
                else if(field == 2)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackDisplayInfoMessage)created;
                    }
                    // Scalars are assigned unconditionally, so if field 2 appears twice in the
                    // input the last value wins, which matches protobuf merge behaviour.
                    int countdownTimerThreshold = reader.ReadInt32();
                    message.countdownTimerThreshold = countdownTimerThreshold;
                }
                else if(field == 3)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackDisplayInfoMessage)created;
                    }
                    int discount = reader.ReadInt32();
                    message.discount = discount;
                }
                else if(field == 4)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackDisplayInfoMessage)created;
                    }
                    string originalSuffixId = reader.ReadString();
                    if(originalSuffixId != null) message.originalSuffixId = originalSuffixId;
                }
                else if(field == 5)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackDisplayInfoMessage)created;
                    }
                    string iconImage = reader.ReadString();
                    if(iconImage != null) message.iconImage = iconImage;
                }
                else if(field == 6)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackDisplayInfoMessage)created;
                    }
                    // ReadDouble consumes the eight-byte Fixed64 layout that the writer produces
                    // for field 6.
                    double originalPrice = reader.ReadDouble();
                    message.originalPrice = originalPrice;
                }
                else if(field == 7)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackDisplayInfoMessage)created;
                    }
                    string oneDollarProducSuffixId = reader.ReadString();
                    if(oneDollarProducSuffixId != null) message.oneDollarProducSuffixId = oneDollarProducSuffixId;
                }
                else if(field == 8)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackDisplayInfoMessage)created;
                    }
                    // Any nonzero varint reads as true, and 0 reads as false.
                    bool hideTimer = reader.ReadBoolean();
                    message.hideTimer = hideTimer;
                }
                else if(field == 9)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackDisplayInfoMessage)created;
                    }
                    string labelInPlaceOfTimer = reader.ReadString();
                    if(labelInPlaceOfTimer != null) message.labelInPlaceOfTimer = labelInPlaceOfTimer;
                }
                else if(field == 10)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackDisplayInfoMessage)created;
                    }
                    string oldProduct = reader.ReadString();
                    if(oldProduct != null) message.oldProduct = oldProduct;
                }
                else if(field == 11)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackDisplayInfoMessage)created;
                    }
                    string oneDollarProductId = reader.ReadString();
                    if(oneDollarProductId != null) message.oneDollarProductId = oneDollarProductId;
                }
                else if(field == 12)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackDisplayInfoMessage)created;
                    }
                    // The list the message already holds is kept in existing, so that after
                    // reading the code can tell whether a new list was made and must be stored
                    // back.
                    System.Collections.Generic.List<int> list = message.featuredItemIds;
                    System.Collections.Generic.List<int> existing = list;
                    if(list == null) list = new System.Collections.Generic.List<int>();
                    // Both encodings of field 12 are accepted. A varint header marks the unpacked
                    // form, which is read here as a run. After each value, TryReadFieldHeader
                    // consumes the next header only if it is field 12 again, so 0x60 0x03 0x60
                    // 0x05 yields 3 and then 5 in one pass, and any other header is left for the
                    // outer loop.
                    if(reader.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadInt32());
                        }
                        while(reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // A String wire type marks the packed form: one header, a length, then
                        // bare varints. For 0x62 0x02 0x03 0x05 the sub-item spans two bytes,
                        // HasSubValue returns true until 3 and 5 are both read, and EndSubItem
                        // then closes the length-delimited range.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            list.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    // If the message already had a list, the items went into it in place and
                    // nothing needs storing; only a freshly made list is assigned. Values from
                    // separate runs of field 12 therefore accumulate: a run of [3] followed later
                    // by a run of [5] gives [3, 5].
                    existing = ((object)existing == (object)list ? null : list);
                    if(existing != null) message.featuredItemIds = existing;
                }
                else
                {
                    // An unknown field number still causes the instance to be created before
                    // SkipField discards the value. A message made only of unknown fields
                    // therefore yields an empty object, not null.
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackDisplayInfoMessage)created;
                    }
                    reader.SkipField();
                }
            }
            // With no fields at all, as for an empty sub-item, the loop body never runs. Creating
            // the instance here means the method never returns null.
            if(message == null)
            {
                Belsavel.BundlePacks.BundlePackDisplayInfoMessage created = new Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        /// <summary>
        /// Writes a bundle pack of fifteen fields, three of which are nested messages framed as
        /// sub-items. Numeric fields, including the long times and the flag ints, are always
        /// written. The strings, displayInfo, content and criteria are skipped when null.
        /// </summary>
        private static void Write(Belsavel.BundlePacks.BundlePackMessage message, ProtoBuf.ProtoWriter writer)
        {
            // This writer applies the same exact-type rule as the display-info writer.
            if(((object)message).GetType() != typeof(Belsavel.BundlePacks.BundlePackMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.BundlePacks.BundlePackMessage), ((object)message).GetType());
            string type = message.type;
            if(type != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(type, writer);
            }
            int bundleId = message.bundleId;
            // bundleId is always written, so an id of 0 is sent explicitly.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(bundleId, writer);
            string productId = message.productId;
            if(productId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(productId, writer);
            }
            long startTime = message.startTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            // Longs are written as varints with WriteInt64: a value of 300 encodes as 0xAC 0x02
            // after the header 0x20.
            ProtoBuf.ProtoWriter.WriteInt64(startTime, writer);
            long endTime = message.endTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(endTime, writer);
            Belsavel.BundlePacks.BundlePackDisplayInfoMessage displayInfo = message.displayInfo;
            if(displayInfo != null)
            {
                // The header is written with wire type String. StartSubItem and EndSubItem then
                // wrap the recursive Write so the nested bytes get a length prefix. These three
                // calls must stay in this order, and each token must be closed by its own
                // EndSubItem.
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
                token = ProtoBuf.ProtoWriter.StartSubItem(displayInfo, writer);
                Write(displayInfo, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            long duration = message.duration;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(duration, writer);
            System.Collections.Generic.List<Belsavel.BundlePacks.BundlePackContentMessage> content = message.content;
            if(content != null)
            {
                System.Collections.Generic.List<Belsavel.BundlePacks.BundlePackContentMessage> list = content;
                // Each content item gets its own field-8 header and sub-item. The protobuf format
                // has no packed form for nested messages, so the list is never written as one
                // block.
                foreach(Belsavel.BundlePacks.BundlePackContentMessage item in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            int minLevel = message.minLevel;
            // minLevel and maxLevel are written as two independent fields, and nothing here
            // relates one to the other.
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(minLevel, writer);
            int maxLevel = message.maxLevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(maxLevel, writer);
            long cooldown = message.cooldown;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(cooldown, writer);
            Belsavel.BundlePacks.BundlePackCriteriaMessage criteria = message.criteria;
            if(criteria != null)
            {
                // criteria uses the same sub-item framing, under field 12.
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
                token = ProtoBuf.ProtoWriter.StartSubItem(criteria, writer);
                Write(criteria, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            int flags = message.flags;
            // Flags are written as signed int32 varints, so a value with bit 31 set is negative
            // and takes ten bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(flags, writer);
            int triggerFlags = message.triggerFlags;
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(triggerFlags, writer);
            int priority = message.priority;
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(priority, writer);
        }
        /// <summary>
        /// Reads or merges a bundle pack using the same loop and lazy-create pattern as the
        /// display-info reader. Nested fields 6 and 12 are read into the instances the message
        /// already holds, so repeated occurrences merge. Content items from field 8 are appended to
        /// the content list.
        /// </summary>
        private static Belsavel.BundlePacks.BundlePackMessage Read(Belsavel.BundlePacks.BundlePackMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(field == 1)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    string type = reader.ReadString();
                    if(type != null) message.type = type;
                }
                else if(field == 2)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    int bundleId = reader.ReadInt32();
                    message.bundleId = bundleId;
                }
                else if(field == 3)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    string productId = reader.ReadString();
                    if(productId != null) message.productId = productId;
                }
                else if(field == 4)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    long startTime = reader.ReadInt64();
                    message.startTime = startTime;
                }
                else if(field == 5)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    long endTime = reader.ReadInt64();
                    message.endTime = endTime;
                }
                else if(field == 6)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    // The current displayInfo, which may be null, is passed to its Read overload
                    // inside the sub-item range, so a second field 6 merges into the first instead
                    // of replacing it. That Read never returns null, so the assignment below
                    // always happens.
                    Belsavel.BundlePacks.BundlePackDisplayInfoMessage displayInfo = message.displayInfo;
                    ProtoBuf.SubItemToken token;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    displayInfo = Read(displayInfo, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    Belsavel.BundlePacks.BundlePackDisplayInfoMessage result = displayInfo;
                    if(result != null) message.displayInfo = result;
                }
                else if(field == 7)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    long duration = reader.ReadInt64();
                    message.duration = duration;
                }
                else if(field == 8)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    // Content is accepted only in unpacked form. There is no wire-type check, and
                    // each element is read as a length-delimited sub-item.
                    System.Collections.Generic.List<Belsavel.BundlePacks.BundlePackContentMessage> list = message.content;
                    System.Collections.Generic.List<Belsavel.BundlePacks.BundlePackContentMessage> existing = list;
                    if(list == null) list = new System.Collections.Generic.List<Belsavel.BundlePacks.BundlePackContentMessage>();
                    // fieldNumber is 8 here. TryReadFieldHeader consumes the next header only when
                    // it is field 8 again, so a run of consecutive items is read in one pass and
                    // any other field is left for the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token;
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each item is read from null, so every entry is a new object. Items the
                        // message already held are kept, and the new ones are appended after them.
                        Belsavel.BundlePacks.BundlePackContentMessage item = Read((Belsavel.BundlePacks.BundlePackContentMessage)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while(reader.TryReadFieldHeader(fieldNumber));
                    // Only a newly created list is stored back; an existing list was filled in
                    // place.
                    existing = ((object)existing == (object)list ? null : list);
                    if(existing != null) message.content = existing;
                }
                else if(field == 9)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    int minLevel = reader.ReadInt32();
                    message.minLevel = minLevel;
                }
                else if(field == 10)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    int maxLevel = reader.ReadInt32();
                    message.maxLevel = maxLevel;
                }
                else if(field == 11)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    long cooldown = reader.ReadInt64();
                    message.cooldown = cooldown;
                }
                else if(field == 12)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    // criteria is merged the same way as displayInfo: its current value is passed
                    // in, and the result is stored only when non-null.
                    Belsavel.BundlePacks.BundlePackCriteriaMessage criteria = message.criteria;
                    ProtoBuf.SubItemToken token;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    criteria = Read(criteria, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    Belsavel.BundlePacks.BundlePackCriteriaMessage result = criteria;
                    if(result != null) message.criteria = result;
                }
                else if(field == 13)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    int flags = reader.ReadInt32();
                    // flags and triggerFlags are copied as plain ints, with no masking or
                    // validation of their bits.
                    message.flags = flags;
                }
                else if(field == 14)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    int triggerFlags = reader.ReadInt32();
                    message.triggerFlags = triggerFlags;
                }
                else if(field == 15)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    int priority = reader.ReadInt32();
                    message.priority = priority;
                }
                else
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePackMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePackMessage)created;
                    }
                    // Unknown fields are skipped after the instance is created, as in the other
                    // readers.
                    reader.SkipField();
                }
            }
            // This guarantees a non-null result when the input holds no fields.
            if(message == null)
            {
                Belsavel.BundlePacks.BundlePackMessage created = new Belsavel.BundlePacks.BundlePackMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        /// <summary>
        /// Writes a notice that only wraps a DisplayNoticeMessage as field 1. A null displayNotice
        /// produces an empty message of zero bytes.
        /// </summary>
        private static void Write(Belsavel.DisplayNotice.BundlePackNoticeMessage message, ProtoBuf.ProtoWriter writer)
        {
            if(((object)message).GetType() != typeof(Belsavel.DisplayNotice.BundlePackNoticeMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.DisplayNotice.BundlePackNoticeMessage), ((object)message).GetType());
            Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = message.displayNotice;
            if(displayNotice != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
                token = ProtoBuf.ProtoWriter.StartSubItem(displayNotice, writer);
                Write(displayNotice, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        /// <summary>
        /// Reads the notice wrapper. Field 1 is merged into any displayNotice already present,
        /// every other field is skipped, and an empty input still yields a new instance.
        /// </summary>
        private static Belsavel.DisplayNotice.BundlePackNoticeMessage Read(Belsavel.DisplayNotice.BundlePackNoticeMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(field == 1)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.DisplayNotice.BundlePackNoticeMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.DisplayNotice.BundlePackNoticeMessage)created;
                    }
                    // Passing the current value in lets a repeated field 1 merge. The null check
                    // keeps the old value if the nested Read returns null.
                    Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = message.displayNotice;
                    ProtoBuf.SubItemToken token;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    displayNotice = Read(displayNotice, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    Belsavel.DisplayNotice.DisplayNoticeMessage result = displayNotice;
                    if(result != null) message.displayNotice = result;
                }
                else
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.DisplayNotice.BundlePackNoticeMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.DisplayNotice.BundlePackNoticeMessage)created;
                    }
                    reader.SkipField();
                }
            }
            if(message == null)
            {
                Belsavel.DisplayNotice.BundlePackNoticeMessage created = new Belsavel.DisplayNotice.BundlePackNoticeMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        /// <summary>
        /// Writes the top-level bundle-pack info. The user's pack state goes under field 1 and the
        /// pack dictionary under field 2, both as sub-items; the cooldown int follows under field 3
        /// and is written even when 0.
        /// </summary>
        private static void Write(Belsavel.BundlePacks.BundlePacksInfoMessage message, ProtoBuf.ProtoWriter writer)
        {
            if(((object)message).GetType() != typeof(Belsavel.BundlePacks.BundlePacksInfoMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.BundlePacks.BundlePacksInfoMessage), ((object)message).GetType());
            Belsavel.BundlePacks.UserBundlePackMessage userBundlePack = message.userBundlePack;
            if(userBundlePack != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
                token = ProtoBuf.ProtoWriter.StartSubItem(userBundlePack, writer);
                Write(userBundlePack, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            Belsavel.BundlePacks.BundlePacksDictionaryMessage bundlePacks = message.bundlePacks;
            if(bundlePacks != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
                token = ProtoBuf.ProtoWriter.StartSubItem(bundlePacks, writer);
                Write(bundlePacks, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Unlike the per-pack cooldown, which is a long, this cooldown is an int32.
            int repeatableBundlePackNoPaymentCooldown = message.repeatableBundlePackNoPaymentCooldown;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(repeatableBundlePackNoPaymentCooldown, writer);
        }
        /// <summary>
        /// Reads the top-level info with the same merge rules. Fields 1 and 2 are read into
        /// whatever nested objects the message already holds, field 3 is overwritten, and any other
        /// field is skipped.
        /// </summary>
        private static Belsavel.BundlePacks.BundlePacksInfoMessage Read(Belsavel.BundlePacks.BundlePacksInfoMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(field == 1)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePacksInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePacksInfoMessage)created;
                    }
                    // The existing userBundlePack is passed in so that a repeated field 1 merges
                    // into it. The result is stored only when non-null.
                    Belsavel.BundlePacks.UserBundlePackMessage userBundlePack = message.userBundlePack;
                    ProtoBuf.SubItemToken token;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    userBundlePack = Read(userBundlePack, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    Belsavel.BundlePacks.UserBundlePackMessage result = userBundlePack;
                    if(result != null) message.userBundlePack = result;
                }
                else if(field == 2)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePacksInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePacksInfoMessage)created;
                    }
                    // bundlePacks follows the same pattern under field 2, keeping the old
                    // dictionary object if the nested Read returns null.
                    Belsavel.BundlePacks.BundlePacksDictionaryMessage bundlePacks = message.bundlePacks;
                    ProtoBuf.SubItemToken token;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    bundlePacks = Read(bundlePacks, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    Belsavel.BundlePacks.BundlePacksDictionaryMessage result = bundlePacks;
                    if(result != null) message.bundlePacks = result;
                }
                else if(field == 3)
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePacksInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePacksInfoMessage)created;
                    }
                    // A repeated field 3 leaves the last value read.
                    int repeatableBundlePackNoPaymentCooldown = reader.ReadInt32();
                    message.repeatableBundlePackNoPaymentCooldown = repeatableBundlePackNoPaymentCooldown;
                }
                else
                {
                    if(message == null)
                    {
                        object created = (object)new Belsavel.BundlePacks.BundlePacksInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = (Belsavel.BundlePacks.BundlePacksInfoMessage)created;
                    }
                    reader.SkipField();
                }
            }
            if(message == null)
            {
                Belsavel.BundlePacks.BundlePacksInfoMessage created = new Belsavel.BundlePacks.BundlePacksInfoMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        /// <summary>
        /// Writes a buy-all change event. The shared change-event data comes from the property
        /// named ChangeEventMessage and is written as sub-item field 1, skipped when null. itemId
        /// then follows as an int32 varint under field 2 and is always written.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage message, ProtoBuf.ProtoWriter writer)
        {
            if(((object)message).GetType() != typeof(Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage), ((object)message).GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = message.ChangeEventMessage;
            if(changeEvent != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
                token = ProtoBuf.ProtoWriter.StartSubItem(changeEvent, writer);
                // Overload resolution picks the ChangeEventMessage writer from the static type of
                // changeEvent, so the nested bytes are whatever that overload produces, wrapped in
                // this sub-item's length prefix.
                Write(changeEvent, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            int itemId = message.itemId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // An itemId of 0 is still written, as the two bytes 0x10 0x00.
            ProtoBuf.ProtoWriter.WriteInt32(itemId, writer);
        }
    }
}
