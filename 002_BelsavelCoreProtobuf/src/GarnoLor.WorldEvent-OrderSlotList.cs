/*
 * Converts several game message types to and from the protobuf wire format, as static Read and
 * Write overloads on the partial GarnoLor type model. Each Read loops over field headers until the
 * reader reports the end of the current message. It creates the target object on demand and
 * registers it with the reader, stores the fields it knows and skips the rest, so even an empty
 * message yields an instance rather than null. Each Write first rejects any subclass of the exact
 * message type, then emits every set field under its field number. Nested messages and list
 * elements are framed by StartSubItem and EndSubItem around a recursive call to the overload for
 * the inner type, so each Read and Write pair must agree on field numbers and wire types.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills a WorldEventMessage from the reader. When obj is passed, values go into that
        /// instance; otherwise one is created on the first field seen. Scalar fields overwrite
        /// earlier values. The repeated fields 7, 8, 9, 12 and 13 append to what the object already
        /// holds. The string fields 14 to 18 overwrite only when the string read is non-null. Every
        /// path returns a non-null instance, including a message with no fields at all.
        /// </summary>
        private static global::Belsavel.WorldEvent.WorldEventMessage Read(global::Belsavel.WorldEvent.WorldEventMessage obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader yields the next field number, or zero at the end of the message or
            // of the enclosing sub-item, which ends the loop.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // Scratch slots shared by the scalar cases. Each case assigns the slot just before
                // using it, so no value carries over from one field to the next.
                int intValue;
                long longValue;
                switch (field)
                {
                    case 1:
                        // This lazy creation is repeated in every case so that obj exists before
                        // any assignment. NoteObject registers the new instance with the reader as
                        // soon as it is built, before any of its fields are set.
                        if (object.ReferenceEquals(obj, null))
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                        }
                        // Fields 1 to 4 are 32-bit integers. Each read overwrites the stored
                        // value, so if a field appears twice in the stream the later value wins.
                        intValue = reader.ReadInt32();
                        obj.id = intValue;
                        continue;
                    case 2:
                        if (object.ReferenceEquals(obj, null))
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                        }
                        intValue = reader.ReadInt32();
                        obj.itemId = intValue;
                        continue;
                    case 3:
                        if (object.ReferenceEquals(obj, null))
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                        }
                        intValue = reader.ReadInt32();
                        obj.taskType = intValue;
                        continue;
                    case 4:
                        if (object.ReferenceEquals(obj, null))
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                        }
                        intValue = reader.ReadInt32();
                        obj.minLevel = intValue;
                        continue;
                    case 5:
                        if (object.ReferenceEquals(obj, null))
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                        }
                        // Fields 5 and 6 go through ReadInt64 and the long scratch slot, so the
                        // full 64-bit range reaches the object.
                        longValue = reader.ReadInt64();
                        obj.startTime = longValue;
                        continue;
                    case 6:
                        if (object.ReferenceEquals(obj, null))
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                        }
                        longValue = reader.ReadInt64();
                        obj.endAccumulationTime = longValue;
                        continue;
                    case 7:
                        {
                            if (object.ReferenceEquals(obj, null))
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                            }
                            // The current array is captured before reading, so the values read now
                            // are placed after it rather than replacing it.
                            int[] userThresholds = obj.userThresholds;
                            System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                            // Repeated integers can arrive unpacked, each with its own header, or
                            // packed as one length-delimited block (WireType.String) of varints.
                            // Both forms are accepted, so data written either way decodes to the
                            // same values.
                            if (reader.WireType != global::ProtoBuf.WireType.String)
                            {
                                // TryReadFieldHeader consumes the next header only when it carries
                                // this same field number. A run of consecutive entries is
                                // therefore gathered in one pass, and any other field is left for
                                // the outer loop.
                                int fieldNumber = reader.FieldNumber;
                                do
                                {
                                    list.Add(reader.ReadInt32());
                                }
                                while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            else
                            {
                                // In the packed form, StartSubItem limits reading to the block's
                                // declared length. HasSubValue stays true while varints remain
                                // inside that limit, and EndSubItem restores the outer message's
                                // limit afterwards.
                                global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                {
                                    list.Add(reader.ReadInt32());
                                }
                                global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                            }
                            // Merge by concatenation. With 2 values already held and 3 read now, a
                            // 5-slot array receives the old values at indices 0 and 1 and the new
                            // ones at 2 to 4. A null existing array counts as length 0, so the
                            // result holds only the new values.
                            int oldLength = (userThresholds != null) ? userThresholds.Length : 0;
                            int addedCount = list.Count;
                            int[] destinationArray = new int[oldLength + addedCount];
                            if (oldLength != 0)
                            {
                                userThresholds.CopyTo(destinationArray, 0);
                            }
                            list.CopyTo(destinationArray, oldLength);
                            userThresholds = destinationArray;
                            if (userThresholds != null)
                            {
                                obj.userThresholds = userThresholds;
                            }
                            continue;
                        }
                    case 8:
                        {
                            if (object.ReferenceEquals(obj, null))
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                            }
                            // Rewards are length-delimited sub-messages. They are collected in a
                            // list first and then appended to any rewards the object already
                            // holds.
                            global::Belsavel.WorldEvent.WorldEventItemRewardMessage[] userRewards = obj.userRewards;
                            System.Collections.Generic.List<global::Belsavel.WorldEvent.WorldEventItemRewardMessage> list2 = new System.Collections.Generic.List<global::Belsavel.WorldEvent.WorldEventItemRewardMessage>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Reading with a null target makes the reward overload build a
                                // fresh instance for each entry. The token from StartSubItem must
                                // be passed to EndSubItem, which returns the reader to the outer
                                // message before the next reward header is tried.
                                global::Belsavel.WorldEvent.WorldEventItemRewardMessage item = Read((global::Belsavel.WorldEvent.WorldEventItemRewardMessage)null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
                                list2.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            // Same append rule as field 7: existing rewards keep their positions
                            // and the new ones follow.
                            int oldLength = (userRewards != null) ? userRewards.Length : 0;
                            int addedCount = list2.Count;
                            global::Belsavel.WorldEvent.WorldEventItemRewardMessage[] destinationArray2 = new global::Belsavel.WorldEvent.WorldEventItemRewardMessage[oldLength + addedCount];
                            if (oldLength != 0)
                            {
                                userRewards.CopyTo(destinationArray2, 0);
                            }
                            list2.CopyTo(destinationArray2, oldLength);
                            userRewards = destinationArray2;
                            if (userRewards != null)
                            {
                                obj.userRewards = userRewards;
                            }
                            continue;
                        }
                    case 9:
                        {
                            if (object.ReferenceEquals(obj, null))
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                            }
                            // Field 9 uses the same packed-or-unpacked integer reading and the
                            // same append rule as field 7.
                            int[] instantCompleteFavorSchedule = obj.instantCompleteFavorSchedule;
                            System.Collections.Generic.List<int> list3 = new System.Collections.Generic.List<int>();
                            if (reader.WireType != global::ProtoBuf.WireType.String)
                            {
                                int fieldNumber = reader.FieldNumber;
                                do
                                {
                                    list3.Add(reader.ReadInt32());
                                }
                                while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            else
                            {
                                global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                {
                                    list3.Add(reader.ReadInt32());
                                }
                                global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
                            }
                            int oldLength = (instantCompleteFavorSchedule != null) ? instantCompleteFavorSchedule.Length : 0;
                            int addedCount = list3.Count;
                            int[] destinationArray3 = new int[oldLength + addedCount];
                            if (oldLength != 0)
                            {
                                instantCompleteFavorSchedule.CopyTo(destinationArray3, 0);
                            }
                            list3.CopyTo(destinationArray3, oldLength);
                            instantCompleteFavorSchedule = destinationArray3;
                            if (instantCompleteFavorSchedule != null)
                            {
                                obj.instantCompleteFavorSchedule = instantCompleteFavorSchedule;
                            }
                            continue;
                        }
                    case 10:
                        if (object.ReferenceEquals(obj, null))
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                        }
                        // Field 10 is a plain 32-bit integer that overwrites like fields 1 to 4.
                        intValue = reader.ReadInt32();
                        obj.entryCount = intValue;
                        continue;
                    case 11:
                        if (object.ReferenceEquals(obj, null))
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                        }
                        // Field 11 is a 64-bit value, read the same way as fields 5 and 6.
                        longValue = reader.ReadInt64();
                        obj.endRewardTime = longValue;
                        continue;
                    case 12:
                        {
                            if (object.ReferenceEquals(obj, null))
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                            }
                            // Field 12 mirrors field 7: packed or unpacked integers are appended
                            // to the community thresholds already held.
                            int[] communityThresholds = obj.communityThresholds;
                            System.Collections.Generic.List<int> list4 = new System.Collections.Generic.List<int>();
                            if (reader.WireType != global::ProtoBuf.WireType.String)
                            {
                                int fieldNumber = reader.FieldNumber;
                                do
                                {
                                    list4.Add(reader.ReadInt32());
                                }
                                while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            else
                            {
                                global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                {
                                    list4.Add(reader.ReadInt32());
                                }
                                global::ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                            }
                            // Example: thresholds [10, 20] already held plus 30 read now gives
                            // [10, 20, 30].
                            int oldLength = (communityThresholds != null) ? communityThresholds.Length : 0;
                            int addedCount = list4.Count;
                            int[] destinationArray4 = new int[oldLength + addedCount];
                            if (oldLength != 0)
                            {
                                communityThresholds.CopyTo(destinationArray4, 0);
                            }
                            list4.CopyTo(destinationArray4, oldLength);
                            communityThresholds = destinationArray4;
                            if (communityThresholds != null)
                            {
                                obj.communityThresholds = communityThresholds;
                            }
                            continue;
                        }
                    case 13:
                        {
                            if (object.ReferenceEquals(obj, null))
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                            }
                            // Field 13 mirrors field 8, appending freshly read reward sub-messages
                            // to the community rewards already held.
                            global::Belsavel.WorldEvent.WorldEventItemRewardMessage[] communityRewards = obj.communityRewards;
                            System.Collections.Generic.List<global::Belsavel.WorldEvent.WorldEventItemRewardMessage> list5 = new System.Collections.Generic.List<global::Belsavel.WorldEvent.WorldEventItemRewardMessage>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::Belsavel.WorldEvent.WorldEventItemRewardMessage item = Read((global::Belsavel.WorldEvent.WorldEventItemRewardMessage)null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token6, reader);
                                list5.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            int oldLength = (communityRewards != null) ? communityRewards.Length : 0;
                            int addedCount = list5.Count;
                            global::Belsavel.WorldEvent.WorldEventItemRewardMessage[] destinationArray5 = new global::Belsavel.WorldEvent.WorldEventItemRewardMessage[oldLength + addedCount];
                            if (oldLength != 0)
                            {
                                communityRewards.CopyTo(destinationArray5, 0);
                            }
                            list5.CopyTo(destinationArray5, oldLength);
                            communityRewards = destinationArray5;
                            if (communityRewards != null)
                            {
                                obj.communityRewards = communityRewards;
                            }
                            continue;
                        }
                    case 14:
                        {
                            if (object.ReferenceEquals(obj, null))
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                            }
                            // Fields 14 to 18 are strings. Each one replaces the stored value, and
                            // the null check keeps the existing value if the reader returns null.
                            string eventName = reader.ReadString();
                            if (eventName != null)
                            {
                                obj.eventName = eventName;
                            }
                            continue;
                        }
                    case 15:
                        {
                            if (object.ReferenceEquals(obj, null))
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                            }
                            string worldEventDescriptionText = reader.ReadString();
                            if (worldEventDescriptionText != null)
                            {
                                obj.worldEventDescriptionText = worldEventDescriptionText;
                            }
                            continue;
                        }
                    case 16:
                        {
                            if (object.ReferenceEquals(obj, null))
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                            }
                            string headerImageName = reader.ReadString();
                            if (headerImageName != null)
                            {
                                obj.headerImageName = headerImageName;
                            }
                            continue;
                        }
                    case 17:
                        {
                            if (object.ReferenceEquals(obj, null))
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                            }
                            string backgroundImageName = reader.ReadString();
                            if (backgroundImageName != null)
                            {
                                obj.backgroundImageName = backgroundImageName;
                            }
                            continue;
                        }
                    case 18:
                        {
                            if (object.ReferenceEquals(obj, null))
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                            }
                            string subHeaderText_DEPRECATED = reader.ReadString();
                            if (subHeaderText_DEPRECATED != null)
                            {
                                obj.subHeaderText_DEPRECATED = subHeaderText_DEPRECATED;
                            }
                            continue;
                        }
                }
                // Reached only for field numbers with no case above. The object is still created
                // so that an all-unknown message returns an instance, and SkipField discards the
                // value according to its wire type so the next header is read from the right
                // position.
                if (object.ReferenceEquals(obj, null))
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
                }
                reader.SkipField();
            }
            // Handles a message with no fields, where the loop never ran: the caller still gets a
            // new, registered instance.
            if (object.ReferenceEquals(obj, null))
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.WorldEvent.WorldEventMessage(), reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes the transactions list as repeated field 1, one length-delimited sub-message per
        /// element in list order. A null list writes nothing, so it reads back as an object with no
        /// list assigned.
        /// </summary>
        private static void Write(global::Belsavel.Shop.CachedTransactionListMessage obj, ProtoWriter writer)
        {
            // Exact type check: an instance of a subclass throws through ThrowUnexpectedSubtype
            // instead of being written with only the base fields.
            if (obj.GetType() != typeof(global::Belsavel.Shop.CachedTransactionListMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.CachedTransactionListMessage), obj.GetType());
            }
            System.Collections.Generic.List<global::Belsavel.Shop.CachedTransactionMessage> transactions = obj.transactions;
            if (transactions != null)
            {
                foreach (global::Belsavel.Shop.CachedTransactionMessage current in transactions)
                {
                    // The header goes out first with WireType.String. StartSubItem then opens the
                    // length-prefixed frame, which EndSubItem closes once the nested Write has
                    // emitted the element's fields.
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                    Write(current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

        /// <summary>
        /// Reads field-1 entries into the object's transaction list. When the object already holds
        /// a list, that list is reused and new items are added after the existing ones.
        /// </summary>
        private static global::Belsavel.Shop.CachedTransactionListMessage Read(global::Belsavel.Shop.CachedTransactionListMessage obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (object.ReferenceEquals(obj, null))
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Shop.CachedTransactionListMessage(), reader);
                            }
                            // list keeps the original reference. If the object already had a list,
                            // items are added to it in place; otherwise a new list is created to
                            // collect them.
                            System.Collections.Generic.List<global::Belsavel.Shop.CachedTransactionMessage> transactions = obj.transactions;
                            System.Collections.Generic.List<global::Belsavel.Shop.CachedTransactionMessage> list = transactions;
                            if (transactions == null)
                            {
                                transactions = new System.Collections.Generic.List<global::Belsavel.Shop.CachedTransactionMessage>();
                            }
                            // Consecutive field-1 headers are consumed in one pass; each entry is
                            // framed as its own sub-item and read into a fresh instance.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::Belsavel.Shop.CachedTransactionMessage item = Read((global::Belsavel.Shop.CachedTransactionMessage)null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                transactions.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            // If the original list was reused, list becomes null and nothing is
                            // assigned, because the items are already in it. If there was no list,
                            // the new one is assigned. Example: an object holding 1 transaction
                            // that reads 2 more keeps the same list, now with 3.
                            list = ((object)list == transactions) ? null : transactions;
                            if (list != null)
                            {
                                obj.transactions = list;
                            }
                            continue;
                        }
                }
                // Unknown fields: create the object if none exists yet, then skip the value.
                if (object.ReferenceEquals(obj, null))
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Shop.CachedTransactionListMessage(), reader);
                }
                reader.SkipField();
            }
            // An empty message still produces a new, registered instance.
            if (object.ReferenceEquals(obj, null))
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Shop.CachedTransactionListMessage(), reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes values as repeated field 1 sub-messages, skipping null entries. An array of 3
        /// with one null therefore writes only 2 elements.
        /// </summary>
        private static void Write(global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataListMessage obj, ProtoWriter writer)
        {
            // Only the exact type is written; a subclass throws instead.
            if (obj.GetType() != typeof(global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataListMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataListMessage), obj.GetType());
            }
            global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage[] values = obj.values;
            if (values != null)
            {
                global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage[] array = values;
                for (int i = 0; i < array.Length; i++)
                {
                    global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage currencyGroupBundleDataMessage = array[i];
                    // Null elements produce no header at all, so the remaining elements keep their
                    // relative order on the wire but their indices close up.
                    if (currencyGroupBundleDataMessage != null)
                    {
                        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(currencyGroupBundleDataMessage, writer);
                        Write(currencyGroupBundleDataMessage, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Field 1 is the only known field, so an if/else takes the place of a switch; every other
        /// field number is skipped.
        /// </summary>
        private static global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataListMessage Read(global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataListMessage obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // For any other field, the object is created if needed so that a message of
                // unknown fields still returns an instance, and then the value is skipped.
                if (field != 1)
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataListMessage(), reader);
                    }
                    reader.SkipField();
                }
                else
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataListMessage(), reader);
                    }
                    global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage[] values = obj.values;
                    System.Collections.Generic.List<global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage> list = new System.Collections.Generic.List<global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage>();
                    // All consecutive field-1 entries are gathered in one pass. If field 1
                    // reappears after some other field, the outer loop returns here and the append
                    // below places the later run after the earlier one.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read with a null target, so the element overload builds
                        // a new instance for it.
                        global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage item = Read((global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // Append rule: existing elements keep their positions and new ones follow; a
                    // null array counts as length 0.
                    int oldLength = (values != null) ? values.Length : 0;
                    int addedCount = list.Count;
                    global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage[] array = new global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage[oldLength + addedCount];
                    if (oldLength != 0)
                    {
                        values.CopyTo(array, 0);
                    }
                    list.CopyTo(array, oldLength);
                    values = array;
                    if (values != null)
                    {
                        obj.values = values;
                    }
                }
            }
            // No fields read: a new empty instance is still created and returned.
            if (object.ReferenceEquals(obj, null))
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataListMessage(), reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes the RequestMessage as a field-1 sub-message when it is set. With no request the
        /// output is empty, and reading that back leaves RequestMessage unassigned.
        /// </summary>
        private static void Write(global::Belsavel.Core.API.GetInstalledBinaryListMessage obj, ProtoWriter writer)
        {
            // Subclass instances throw rather than being written as this type.
            if (obj.GetType() != typeof(global::Belsavel.Core.API.GetInstalledBinaryListMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.GetInstalledBinaryListMessage), obj.GetType());
            }
            global::Belsavel.Core.API.RequestMessage requestMessage = obj.RequestMessage;
            if (requestMessage != null)
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(requestMessage, writer);
                Write(requestMessage, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Reads field 1 as a nested RequestMessage and skips every other field.
        /// </summary>
        private static global::Belsavel.Core.API.GetInstalledBinaryListMessage Read(global::Belsavel.Core.API.GetInstalledBinaryListMessage obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field != 1)
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.API.GetInstalledBinaryListMessage(), reader);
                    }
                    reader.SkipField();
                }
                else
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.API.GetInstalledBinaryListMessage(), reader);
                    }
                    // The current request is handed to the nested Read as its target. Whatever
                    // that call returns is stored back, but only when it is non-null.
                    global::Belsavel.Core.API.RequestMessage requestMessage = obj.RequestMessage;
                    // StartSubItem bounds the nested Read to the request's length-delimited bytes,
                    // and EndSubItem returns the reader to the outer message.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::Belsavel.Core.API.RequestMessage requestMessage2 = Read(requestMessage, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    global::Belsavel.Core.API.RequestMessage requestMessage3 = requestMessage2;
                    if (requestMessage3 != null)
                    {
                        obj.RequestMessage = requestMessage3;
                    }
                }
            }
            // An empty message still yields a new instance.
            if (object.ReferenceEquals(obj, null))
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.API.GetInstalledBinaryListMessage(), reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes ids as repeated field 1 and the id-to-level map as a field-2 sub-message. Either
        /// part is omitted when null.
        /// </summary>
        private static void Write(global::Belsavel.Core.GameContext.InstalledBinaryListMessage obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Belsavel.Core.GameContext.InstalledBinaryListMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.InstalledBinaryListMessage), obj.GetType());
            }
            int[] ids = obj.ids;
            if (ids != null)
            {
                int[] array = ids;
                for (int i = 0; i < array.Length; i++)
                {
                    int id = array[i];
                    // Ids are written unpacked, each with its own Variant header. The matching
                    // Read accepts this form as well as the packed one.
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    ProtoWriter.WriteInt32(id, writer);
                }
            }
            IntToIntDictionaryMessage idToUserLevelMap = obj.idToUserLevelMap;
            if (idToUserLevelMap != null)
            {
                // The map is one length-delimited sub-message, written by the overload for its
                // type.
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(idToUserLevelMap, writer);
                Write(idToUserLevelMap, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Field 1 ids are appended to any existing array. Field 2 is handed to the map's Read with
        /// the current map as its target. Unknown fields are skipped, and an instance is always
        /// returned.
        /// </summary>
        private static global::Belsavel.Core.GameContext.InstalledBinaryListMessage Read(global::Belsavel.Core.GameContext.InstalledBinaryListMessage obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (object.ReferenceEquals(obj, null))
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.GameContext.InstalledBinaryListMessage(), reader);
                            }
                            int[] ids = obj.ids;
                            System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                            // Same dual handling as the world event integer lists: repeated
                            // Variant headers or one packed length-delimited block.
                            if (reader.WireType != global::ProtoBuf.WireType.String)
                            {
                                int fieldNumber = reader.FieldNumber;
                                do
                                {
                                    list.Add(reader.ReadInt32());
                                }
                                while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            else
                            {
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                {
                                    list.Add(reader.ReadInt32());
                                }
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                            // Example: ids [4] already held plus 7 and 9 read now gives a 3-slot
                            // array [4, 7, 9].
                            int oldLength = (ids != null) ? ids.Length : 0;
                            int addedCount = list.Count;
                            int[] array = new int[oldLength + addedCount];
                            if (oldLength != 0)
                            {
                                ids.CopyTo(array, 0);
                            }
                            list.CopyTo(array, oldLength);
                            ids = array;
                            if (ids != null)
                            {
                                obj.ids = ids;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (object.ReferenceEquals(obj, null))
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.GameContext.InstalledBinaryListMessage(), reader);
                            }
                            // The existing map is passed as the target of the nested Read, and the
                            // instance it returns is stored back when non-null.
                            IntToIntDictionaryMessage idToUserLevelMap = obj.idToUserLevelMap;
                            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            IntToIntDictionaryMessage intToIntDictionaryMessage = Read(idToUserLevelMap, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                            idToUserLevelMap = intToIntDictionaryMessage;
                            if (idToUserLevelMap != null)
                            {
                                obj.idToUserLevelMap = idToUserLevelMap;
                            }
                            continue;
                        }
                }
                // Any field other than 1 or 2 is skipped after the object is ensured to exist.
                if (object.ReferenceEquals(obj, null))
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.GameContext.InstalledBinaryListMessage(), reader);
                }
                reader.SkipField();
            }
            if (object.ReferenceEquals(obj, null))
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.GameContext.InstalledBinaryListMessage(), reader);
            }
            return obj;
        }

        /// <summary>
        /// Same shape as the currency bundle writer: subclass check first, then each non-null
        /// element as a field-1 sub-message, with null elements skipped.
        /// </summary>
        private static void Write(global::Belsavel.Puzzle.LevelResourceAmountListMessage obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Belsavel.Puzzle.LevelResourceAmountListMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.LevelResourceAmountListMessage), obj.GetType());
            }
            global::Belsavel.Puzzle.LevelResourceAmountMessage[] values = obj.values;
            if (values != null)
            {
                global::Belsavel.Puzzle.LevelResourceAmountMessage[] array = values;
                for (int i = 0; i < array.Length; i++)
                {
                    global::Belsavel.Puzzle.LevelResourceAmountMessage levelResourceAmountMessage = array[i];
                    if (levelResourceAmountMessage != null)
                    {
                        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(levelResourceAmountMessage, writer);
                        Write(levelResourceAmountMessage, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads field-1 elements into fresh instances and appends them to the values array. Every
        /// other field is skipped, and an empty message still returns a new instance.
        /// </summary>
        private static global::Belsavel.Puzzle.LevelResourceAmountListMessage Read(global::Belsavel.Puzzle.LevelResourceAmountListMessage obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field != 1)
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Puzzle.LevelResourceAmountListMessage(), reader);
                    }
                    reader.SkipField();
                }
                else
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Puzzle.LevelResourceAmountListMessage(), reader);
                    }
                    global::Belsavel.Puzzle.LevelResourceAmountMessage[] values = obj.values;
                    System.Collections.Generic.List<global::Belsavel.Puzzle.LevelResourceAmountMessage> list = new System.Collections.Generic.List<global::Belsavel.Puzzle.LevelResourceAmountMessage>();
                    // The loop collects consecutive field-1 entries; a later run of field 1 is
                    // appended by another pass of the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::Belsavel.Puzzle.LevelResourceAmountMessage item = Read((global::Belsavel.Puzzle.LevelResourceAmountMessage)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // With values null, oldLength is 0 and the new array holds only the elements
                    // just read.
                    int oldLength = (values != null) ? values.Length : 0;
                    int addedCount = list.Count;
                    global::Belsavel.Puzzle.LevelResourceAmountMessage[] array = new global::Belsavel.Puzzle.LevelResourceAmountMessage[oldLength + addedCount];
                    if (oldLength != 0)
                    {
                        values.CopyTo(array, 0);
                    }
                    list.CopyTo(array, oldLength);
                    values = array;
                    if (values != null)
                    {
                        obj.values = values;
                    }
                }
            }
            if (object.ReferenceEquals(obj, null))
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Puzzle.LevelResourceAmountListMessage(), reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes slots as repeated field-1 sub-messages, and throws for a subclass instance.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.OrderSlotListMessage obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.OrderSlotListMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.OrderSlotListMessage), obj.GetType());
            }
            global::Belsavel.OrderBoard.SingleOrderSlotMessage[] slots = obj.slots;
            if (slots != null)
            {
                global::Belsavel.OrderBoard.SingleOrderSlotMessage[] array = slots;
                for (int i = 0; i < array.Length; i++)
                {
                    global::Belsavel.OrderBoard.SingleOrderSlotMessage singleOrderSlotMessage = array[i];
                    // Null slots write no header, so a slot array [a, null, b] is written as two
                    // entries, a then b.
                    if (singleOrderSlotMessage != null)
                    {
                        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(singleOrderSlotMessage, writer);
                        // Recurses into the single-slot overload between StartSubItem and
                        // EndSubItem, which frame the slot's bytes with their length.
                        Write(singleOrderSlotMessage, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
    }
}
