/*
 * Converts several dictionary and list messages to and from the protobuf wire format using
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each dictionary message holds its keys and
 * its values in two separate arrays: writing emits every key as a field-1 entry and every value as
 * a field-2 entry, and reading rebuilds both arrays from those entries. Nested values are framed
 * as length-prefixed sub-items and handled by recursing into the Write or Read overload for the
 * item type. Dictionary messages get BeforeProtbufSerialize before writing and
 * AfterProtobufDeserialize after reading, while the two list messages get neither hook. Every Read
 * creates its message only when the incoming one is null, and skips fields it does not know.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Belsavel.CellBoard;
using Belsavel.Items;
using Belsavel.RewardedVideoAds;
using Belsavel.Tutorials;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// Writes all keys first, then all values, each as its own tagged entry. Keys are written
        /// unpacked (one header per key), and the matching Read accepts both that form and a packed
        /// block.
        /// </summary>
        private static void Write(Belsavel.CellBoard.UserItemDictionaryMessage message, ProtoBuf.ProtoWriter writer)
        {
            // Runs before any field is read, so whatever the hook leaves in keys and values is
            // what gets written.
            message.BeforeProtbufSerialize();
            // Only fields of this exact type are known here, so a derived instance is rejected
            // with an exception instead of being written without its extra data.
            if (message.GetType() != typeof(Belsavel.CellBoard.UserItemDictionaryMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.CellBoard.UserItemDictionaryMessage), message.GetType());
            // A null keys array writes no field-1 entries, and an empty array writes nothing
            // either; on read both cases leave keys as the target instance had it.
            if (message.keys != null)
            {
                foreach (int key in message.keys)
                {
                    // Field 1 with the varint wire type gives the tag byte (1 << 3) | 0 = 0x08, so
                    // key 5 goes out as the bytes 08 05. WriteInt32 does not zigzag, so a negative
                    // key takes ten varint bytes.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(key, writer);
                }
            }
            if (message.values != null)
            {
                foreach (Belsavel.CellBoard.UserItemMessage
                value in message.values)
                {
                    // A null entry writes nothing at all, so it does not come back as a null on
                    // read.
                    if (value != null)
                    {
                        // The tag for field 2 with the length-delimited wire type is (2 << 3) | 2
                        // = 0x12. StartSubItem opens a length-prefixed frame, the recursive Write
                        // fills its body, and EndSubItem closes the frame with the token from the
                        // matching StartSubItem, so each start must be paired with its own end.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken
                        token = ProtoBuf.ProtoWriter.StartSubItem(value, writer); Write(value, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the passed-in message, or a new one if it is null, and always returns a non-null
        /// instance. Entries for one field that arrive in a single consecutive run are gathered
        /// into one array.
        /// </summary>
        private static Belsavel.CellBoard.UserItemDictionaryMessage Read(Belsavel.CellBoard.UserItemDictionaryMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item,
            // which ends the loop. It consumes the header, so each branch starts at the field's
            // payload.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    // The instance is created on the first field of any kind, so its creation is
                    // registered with the reader before any value is stored on it.
                    if (message == null)
                    {
                        Belsavel.CellBoard.UserItemDictionaryMessage created = new Belsavel.CellBoard.UserItemDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    List<int
                    > keyList ;
                    keyList = new List<int
                    >();
                    // A key field may arrive as separate varint entries or as one packed
                    // length-delimited block. The wire type of the header just read decides which
                    // decoder runs.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber;
                        fieldNumber = reader.FieldNumber;
                        // The outer loop has already consumed the first header, so the first value
                        // is read straight away. TryReadFieldHeader consumes the next header only
                        // when it carries the same field number. For example, with the bytes 08 03
                        // 08 07 12 …, keys 3 and 7 are collected, and the field-2 header is left
                        // for the outer loop.
                        do
                        {
                            keyList.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // A packed block is one length prefix followed by bare varints.
                        // HasSubValue stays true until the reader reaches the end of that length,
                        // and EndSubItem then returns the reader to the enclosing message.
                        ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            keyList.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(packedToken, reader);
                    }
                    int[]
                    keyArray;
                    // The list is copied into an array of exactly its count, which replaces
                    // whatever keys the message held before, including keys set on a passed-in
                    // instance.
                    keyArray = new int[keyList.Count];
                    keyList.CopyTo(keyArray, 0);
                    if (keyArray != null) message.keys = keyArray;
                }
                else if (field == 2)
                {
                    if (message == null)
                    {
                        Belsavel.CellBoard.UserItemDictionaryMessage created = new Belsavel.CellBoard.UserItemDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    List<Belsavel.CellBoard.UserItemMessage
                    > valueList;
                    valueList = new List<Belsavel.CellBoard.UserItemMessage
                    >();
                    int fieldNumber;
                    fieldNumber = reader.FieldNumber;
                    // Values cannot be packed because each one is a length-delimited message, so
                    // only the repeated form is handled here.
                    do
                    {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. Passing a null target makes the item overload create a fresh
                        // item, and EndSubItem moves the reader to the end of the frame before the
                        // next header is tried.
                        List<Belsavel.CellBoard.UserItemMessage
                        > list = valueList; ProtoBuf.SubItemToken itemToken = ProtoReader.StartSubItem(reader); Belsavel.CellBoard.UserItemMessage item = Read(default(Belsavel.CellBoard.UserItemMessage), reader); ProtoReader.EndSubItem(itemToken, reader); list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    Belsavel.CellBoard.UserItemMessage[]
                    valueArray;
                    valueArray = new Belsavel.CellBoard.UserItemMessage[valueList.Count];
                    valueList.CopyTo(valueArray, 0);
                    // The value array replaces the message's previous values in the same way that
                    // the key array replaces its keys.
                    if (valueArray != null) message.values = valueArray;
                }
                else
                {
                    // Unknown field numbers are created for and then skipped whole, whatever their
                    // wire type, so data written with extra fields can still be read.
                    if (message == null)
                    {
                        Belsavel.CellBoard.UserItemDictionaryMessage created = new Belsavel.CellBoard.UserItemDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    reader.SkipField();
                }
            }
            // This is reached when the input has no fields at all, for example a zero-length
            // sub-item, and it yields an empty instance so that callers never receive null.
            if (message == null)
            {
                Belsavel.CellBoard.UserItemDictionaryMessage created = new Belsavel.CellBoard.UserItemDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
            }
            // The hook runs only after both arrays have been assigned, so it sees the complete
            // decoded state.
            message.AfterProtobufDeserialize(); return message;
        }

        /// <summary>
        /// Has the same shape as the cell-board dictionary writer: int keys go to field 1 as
        /// varints, and non-null placement-data values go to field 2 as nested frames.
        /// </summary>
        private static void Write(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage message, ProtoBuf.ProtoWriter writer)
        {
            message.BeforeProtbufSerialize();
            if (message.GetType() != typeof(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage), message.GetType());
            if (message.keys != null)
            {
                foreach (int key in message.keys)
                {
                    // Key 12 is written as 08 0C, that is, the field-1 varint tag followed by the
                    // value.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(key, writer);
                }
            }
            if (message.values != null)
            {
                foreach (Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage
                value in message.values)
                {
                    if (value != null)
                    {
                        // Each value is framed on its own, so one field-2 entry corresponds to one
                        // placement-data item.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken
                        token = ProtoBuf.ProtoWriter.StartSubItem(value, writer); Write(value, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads keys from field 1, packed or unpacked, and placement-data items from field 2, then
        /// runs the after-deserialize hook on the result.
        /// </summary>
        private static Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage Read(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (message == null)
                    {
                        Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage created = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    List<int
                    > keyList ;
                    keyList = new List<int
                    >();
                    // A wire type of String on the key field means the key field arrived as a
                    // packed block rather than as individual varints.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber;
                        fieldNumber = reader.FieldNumber;
                        do
                        {
                            keyList.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            keyList.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(packedToken, reader);
                    }
                    int[]
                    keyArray;
                    keyArray = new int[keyList.Count];
                    keyList.CopyTo(keyArray, 0);
                    if (keyArray != null) message.keys = keyArray;
                }
                else if (field == 2)
                {
                    if (message == null)
                    {
                        Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage created = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    List<Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage
                    > valueList;
                    valueList = new List<Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage
                    >();
                    int fieldNumber;
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        // Each repeated field-2 entry is decoded by the placement-data Read
                        // overload inside its own length-limited frame.
                        List<Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage
                        > list = valueList; ProtoBuf.SubItemToken itemToken = ProtoReader.StartSubItem(reader); Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage item = Read(default(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage), reader); ProtoReader.EndSubItem(itemToken, reader); list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage[]
                    valueArray;
                    valueArray = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage[valueList.Count];
                    valueList.CopyTo(valueArray, 0);
                    if (valueArray != null) message.values = valueArray;
                }
                else
                {
                    // Unknown fields still force the instance into existence before they are
                    // skipped.
                    if (message == null)
                    {
                        Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage created = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    reader.SkipField();
                }
            }
            // Empty input still produces a registered, empty instance.
            if (message == null)
            {
                Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage created = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
            }
            message.AfterProtobufDeserialize(); return message;
        }

        /// <summary>
        /// Uses the same key and value layout as the other int-keyed dictionaries, with
        /// sequence-data messages as the values.
        /// </summary>
        private static void Write(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage message, ProtoBuf.ProtoWriter writer)
        {
            message.BeforeProtbufSerialize();
            if (message.GetType() != typeof(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage), message.GetType());
            if (message.keys != null)
            {
                foreach (int key in message.keys)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(key, writer);
                }
            }
            if (message.values != null)
            {
                foreach (Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage
                value in message.values)
                {
                    if (value != null)
                    {
                        // Tag byte 0x12 marks a length-delimited field-2 entry that holds one
                        // nested sequence-data message.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken
                        token = ProtoBuf.ProtoWriter.StartSubItem(value, writer); Write(value, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the other int-keyed dictionary readers: field 1 gives int keys in either
        /// encoding, field 2 gives nested sequence-data items, and any other field is skipped.
        /// </summary>
        private static Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage Read(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (message == null)
                    {
                        Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage created = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    List<int
                    > keyList ;
                    keyList = new List<int
                    >();
                    // The same key field can be packed in one message and unpacked in another, so
                    // both decoders are kept.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber;
                        fieldNumber = reader.FieldNumber;
                        do
                        {
                            keyList.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            keyList.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(packedToken, reader);
                    }
                    int[]
                    keyArray;
                    keyArray = new int[keyList.Count];
                    keyList.CopyTo(keyArray, 0);
                    if (keyArray != null) message.keys = keyArray;
                }
                else if (field == 2)
                {
                    if (message == null)
                    {
                        Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage created = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    List<Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage
                    > valueList;
                    valueList = new List<Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage
                    >();
                    int fieldNumber;
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        // If the run ends because the next header has a different field number,
                        // the loop stops and leaves that header for the outer dispatch.
                        List<Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage
                        > list = valueList; ProtoBuf.SubItemToken itemToken = ProtoReader.StartSubItem(reader); Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage item = Read(default(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage), reader); ProtoReader.EndSubItem(itemToken, reader); list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage[]
                    valueArray;
                    valueArray = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage[valueList.Count];
                    valueList.CopyTo(valueArray, 0);
                    if (valueArray != null) message.values = valueArray;
                }
                else
                {
                    if (message == null)
                    {
                        Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage created = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    reader.SkipField();
                }
            }
            if (message == null)
            {
                Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage created = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
            }
            // The hook runs once, after the field loop and after any fallback creation.
            message.AfterProtobufDeserialize(); return message;
        }

        /// <summary>
        /// The roles are reversed from the int-keyed dictionaries: keys are strings in
        /// length-delimited field 1, and values are 64-bit integers in varint field 2.
        /// </summary>
        private static void Write(Belsavel.UserStat.UserStatSubkeyDictionaryMessage message, ProtoBuf.ProtoWriter writer)
        {
            message.BeforeProtbufSerialize();
            if (message.GetType() != typeof(Belsavel.UserStat.UserStatSubkeyDictionaryMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.UserStat.UserStatSubkeyDictionaryMessage), message.GetType());
            if (message.keys != null)
            {
                foreach (string key in message.keys)
                {
                    // A null string key is skipped, because WriteString needs an actual value to
                    // frame.
                    if (key != null)
                    {
                        // The key "ab" becomes 0A 02 61 62: the field-1 length-delimited tag, the
                        // byte length, then the UTF-8 bytes.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(key, writer);
                    }
                }
            }
            if (message.values != null)
            {
                foreach (long value in message.values)
                {
                    // The tag for field 2 as a varint is 0x10. The value 300 encodes as AC 02, the
                    // low seven bits 0x2C with the continuation bit set, then 300 >> 7 = 2.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(value, writer);
                }
            }
        }

        /// <summary>
        /// Reads string keys only in the repeated form, and reads long values in either the packed
        /// or the unpacked form.
        /// </summary>
        private static Belsavel.UserStat.UserStatSubkeyDictionaryMessage Read(Belsavel.UserStat.UserStatSubkeyDictionaryMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (message == null)
                    {
                        Belsavel.UserStat.UserStatSubkeyDictionaryMessage created = new Belsavel.UserStat.UserStatSubkeyDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    List<string
                    > keyList ;
                    keyList = new List<string
                    >();
                    // Strings cannot be packed, so there is no wire-type check before the run of
                    // field-1 entries.
                    int fieldNumber;
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        keyList.Add(reader.ReadString());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    string[]
                    keyArray;
                    keyArray = new string[keyList.Count];
                    keyList.CopyTo(keyArray, 0);
                    if (keyArray != null) message.keys = keyArray;
                }
                else if (field == 2)
                {
                    if (message == null)
                    {
                        Belsavel.UserStat.UserStatSubkeyDictionaryMessage created = new Belsavel.UserStat.UserStatSubkeyDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    List<long
                    > valueList ;
                    valueList = new List<long
                    >();
                    // Long values can arrive as one packed block of varints, which is handled like
                    // the packed int keys but read with ReadInt64.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber;
                        fieldNumber = reader.FieldNumber;
                        do
                        {
                            valueList.Add(reader.ReadInt64());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            valueList.Add(reader.ReadInt64());
                        }
                        ProtoReader.EndSubItem(packedToken, reader);
                    }
                    long[]
                    valueArray;
                    valueArray = new long[valueList.Count];
                    valueList.CopyTo(valueArray, 0);
                    // The long array replaces any values already on the message.
                    if (valueArray != null) message.values = valueArray;
                }
                else
                {
                    if (message == null)
                    {
                        Belsavel.UserStat.UserStatSubkeyDictionaryMessage created = new Belsavel.UserStat.UserStatSubkeyDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    reader.SkipField();
                }
            }
            if (message == null)
            {
                Belsavel.UserStat.UserStatSubkeyDictionaryMessage created = new Belsavel.UserStat.UserStatSubkeyDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
            }
            message.AfterProtobufDeserialize(); return message;
        }

        /// <summary>
        /// Writes int keys as varints and tutorial-progress values as nested frames, after the
        /// before-serialize hook has run.
        /// </summary>
        private static void Write(Belsavel.Tutorials.UserTutorialProgressDictionaryMessage message, ProtoBuf.ProtoWriter writer)
        {
            message.BeforeProtbufSerialize();
            if (message.GetType() != typeof(Belsavel.Tutorials.UserTutorialProgressDictionaryMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Tutorials.UserTutorialProgressDictionaryMessage), message.GetType());
            if (message.keys != null)
            {
                foreach (int key in message.keys)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(key, writer);
                }
            }
            if (message.values != null)
            {
                foreach (Belsavel.Tutorials.UserTutorialProgressMessage
                value in message.values)
                {
                    if (value != null)
                    {
                        // Each non-null progress entry is written through its own Write overload
                        // inside a length-prefixed frame.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken
                        token = ProtoBuf.ProtoWriter.StartSubItem(value, writer); Write(value, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Decodes the tutorial-progress dictionary the same way as the other int-keyed
        /// dictionaries, always returning an instance with the after-deserialize hook applied.
        /// </summary>
        private static Belsavel.Tutorials.UserTutorialProgressDictionaryMessage Read(Belsavel.Tutorials.UserTutorialProgressDictionaryMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (message == null)
                    {
                        Belsavel.Tutorials.UserTutorialProgressDictionaryMessage created = new Belsavel.Tutorials.UserTutorialProgressDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    List<int
                    > keyList ;
                    keyList = new List<int
                    >();
                    // The choice between packed and unpacked decoding depends on the wire type of
                    // the field-1 header just consumed.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber;
                        fieldNumber = reader.FieldNumber;
                        do
                        {
                            keyList.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            keyList.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(packedToken, reader);
                    }
                    int[]
                    keyArray;
                    keyArray = new int[keyList.Count];
                    keyList.CopyTo(keyArray, 0);
                    if (keyArray != null) message.keys = keyArray;
                }
                else if (field == 2)
                {
                    if (message == null)
                    {
                        Belsavel.Tutorials.UserTutorialProgressDictionaryMessage created = new Belsavel.Tutorials.UserTutorialProgressDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    List<Belsavel.Tutorials.UserTutorialProgressMessage
                    > valueList;
                    valueList = new List<Belsavel.Tutorials.UserTutorialProgressMessage
                    >();
                    int fieldNumber;
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        // A null target is passed so that the progress-message Read overload
                        // creates each item itself.
                        List<Belsavel.Tutorials.UserTutorialProgressMessage
                        > list = valueList; ProtoBuf.SubItemToken itemToken = ProtoReader.StartSubItem(reader); Belsavel.Tutorials.UserTutorialProgressMessage item = Read(default(Belsavel.Tutorials.UserTutorialProgressMessage), reader); ProtoReader.EndSubItem(itemToken, reader); list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    Belsavel.Tutorials.UserTutorialProgressMessage[]
                    valueArray;
                    valueArray = new Belsavel.Tutorials.UserTutorialProgressMessage[valueList.Count];
                    valueList.CopyTo(valueArray, 0);
                    if (valueArray != null) message.values = valueArray;
                }
                else
                {
                    if (message == null)
                    {
                        Belsavel.Tutorials.UserTutorialProgressDictionaryMessage created = new Belsavel.Tutorials.UserTutorialProgressDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    // Skipping keeps the stream aligned on the next field header, whatever the
                    // unknown field's wire type.
                    reader.SkipField();
                }
            }
            if (message == null)
            {
                Belsavel.Tutorials.UserTutorialProgressDictionaryMessage created = new Belsavel.Tutorials.UserTutorialProgressDictionaryMessage(); ProtoReader.NoteObject(created, reader); message = created;
            }
            message.AfterProtobufDeserialize(); return message;
        }

        /// <summary>
        /// A plain list message with one repeated field. Unlike the dictionary writers, it calls no
        /// before-serialize hook.
        /// </summary>
        private static void Write(Belsavel.Items.BoostSalePackageListMessage message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof(Belsavel.Items.BoostSalePackageListMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Items.BoostSalePackageListMessage), message.GetType());
            if (message.values != null)
            {
                foreach (Belsavel.Items.BoostSalePackageMessage
                value in message.values)
                {
                    if (value != null)
                    {
                        // Tag 0x0A is field 1 with the length-delimited wire type, and each
                        // boost-sale package occupies one such frame.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken
                        token = ProtoBuf.ProtoWriter.StartSubItem(value, writer); Write(value, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Collects consecutive field-1 frames into the values array and skips every other field.
        /// No after-deserialize hook runs on the result.
        /// </summary>
        private static Belsavel.Items.BoostSalePackageListMessage Read(Belsavel.Items.BoostSalePackageListMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (message == null)
                    {
                        Belsavel.Items.BoostSalePackageListMessage created = new Belsavel.Items.BoostSalePackageListMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    List<Belsavel.Items.BoostSalePackageMessage
                    > valueList ;
                    valueList = new List<Belsavel.Items.BoostSalePackageMessage
                    >();
                    int fieldNumber;
                    fieldNumber = reader.FieldNumber;
                    // As in the dictionary readers, only an uninterrupted run of field-1 entries
                    // lands in the same list, because TryReadFieldHeader stops at the first other
                    // field number.
                    do
                    {
                        List<Belsavel.Items.BoostSalePackageMessage
                        > list = valueList; ProtoBuf.SubItemToken itemToken = ProtoReader.StartSubItem(reader); Belsavel.Items.BoostSalePackageMessage item = Read(default(Belsavel.Items.BoostSalePackageMessage), reader); ProtoReader.EndSubItem(itemToken, reader); list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    Belsavel.Items.BoostSalePackageMessage[]
                    valueArray;
                    valueArray = new Belsavel.Items.BoostSalePackageMessage[valueList.Count];
                    valueList.CopyTo(valueArray, 0);
                    // The decoded array replaces any values already present on a passed-in
                    // message.
                    if (valueArray != null) message.values = valueArray;
                }
                else
                {
                    if (message == null)
                    {
                        Belsavel.Items.BoostSalePackageListMessage created = new Belsavel.Items.BoostSalePackageListMessage(); ProtoReader.NoteObject(created, reader); message = created;
                    }
                    reader.SkipField();
                }
            }
            // An empty payload still returns a new, registered list instance rather than null.
            if (message == null)
            {
                Belsavel.Items.BoostSalePackageListMessage created = new Belsavel.Items.BoostSalePackageListMessage(); ProtoReader.NoteObject(created, reader); message = created;
            }
            return message;
        }

        /// <summary>
        /// Writes each non-null cell-board item as a field-1 length-delimited frame through the
        /// item's Write overload, with no before-serialize hook.
        /// </summary>
        private static void Write(Belsavel.Items.CellBoardItemListMessage message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof(Belsavel.Items.CellBoardItemListMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Items.CellBoardItemListMessage), message.GetType());
            if (message.values != null)
            {
                foreach (Belsavel.Items.CellBoardItemMessage
                value in message.values)
                {
                    if (value != null)
                    {
                        // The frame is opened, filled by the recursive item writer, and closed
                        // with its own token before the next item starts.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken
                        token = ProtoBuf.ProtoWriter.StartSubItem(value, writer); Write(value, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
    }
}
