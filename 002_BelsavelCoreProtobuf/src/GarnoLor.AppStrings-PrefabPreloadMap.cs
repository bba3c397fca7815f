/*
 * Serializes and deserializes, through protobuf-net, message types that are ProtobufDictionary
 * subclasses storing a map as two parallel arrays, keys and values. Each Write runs the
 * dictionary's BeforeProtbufSerialize hook and rejects derived runtime types. It then writes every
 * non-null key as repeated field 1, followed by every non-null value as repeated field 2. Each
 * Read walks field headers until none are left and builds the message on first need. It replaces
 * keys or values with each contiguous run it meets, then calls AfterProtobufDeserialize. Nested
 * message values go through the Write or Read overload matching their type, inside length-prefixed
 * sub-items.
 */
using System;
using ProtoBuf.Meta;
using Belsavel.Core.GameContext;
using Belsavel.CellBoard;
using Belsavel.CurrencyShop;
using Belsavel.Items;
using Belsavel.Levels;
using Belsavel.Core.Initialization;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes a string-to-string map. The hook runs before keys and values are fetched, so
        /// whatever it places in those arrays is what gets written.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.AppStringsMessage message, ProtoBuf.ProtoWriter writer)
        {
            ((ProtobufDictionary<string, string>)message).BeforeProtbufSerialize();
            // Only the exact type is accepted. A derived instance could carry fields this method
            // knows nothing of, so ThrowUnexpectedSubtype raises rather than writing part of it.
            // The hook above has already run by the time this throws.
            if (message.GetType() != typeof(Belsavel.Core.GameContext.AppStringsMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.AppStringsMessage), message.GetType());
            }
            // All keys go out before any value, one tag-plus-string pair per element. For keys
            // ["a", "b"] the stream holds 0x0A "a" 0x0A "b". The tag 0x0A is field 1 with the
            // length-delimited wire type: (1 << 3) | 2.
            string[] keys = ((ProtobufDictionary<string, string>)message).keys;
            // A null keys array writes nothing for field 1, so the reader simply never sees that
            // field.
            if (keys != null)
            {
                // Elements are written in index order, and the reader rebuilds its array in the
                // order it reads them, so positions survive a round trip.
                for (int index = 0; index < keys.Length; ++index)
                {
                    string key = keys[index];
                    // A null key produces no field at all and no placeholder, so the number of
                    // keys written can be less than keys.Length.
                    if (key != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(key, writer);
                    }
                }
            }
            // Values follow as field 2, tag (2 << 3) | 2 = 0x12, one entry per non-null element,
            // again in array order.
            string[] values = ((ProtobufDictionary<string, string>)message).values;
            if (values != null)
            {
                for (int index = 0; index < values.Length; ++index)
                {
                    string value = values[index];
                    if (value != null)
                    {
                        // Strings are length-delimited, so each value is written as its UTF-8 byte
                        // length followed by the bytes; an empty string costs one length byte of
                        // zero.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(value, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Reads a string-to-string map into message, or into a new instance when message is null.
        /// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        /// loop. Fields 1 and 2 may arrive in either order.
        /// </summary>
        private static AppStringsMessage Read(AppStringsMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader also sets reader.FieldNumber and reader.WireType for the header it
            // consumed; the branches below read both.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            // Every branch creates the instance lazily on the first field it sees.
                            // A message passed in is reused, and a null one is built only once.
                            if ((object)message == null)
                            {
                                Belsavel.Core.GameContext.AppStringsMessage created = new Belsavel.Core.GameContext.AppStringsMessage();
                                // NoteObject records the fresh instance with the reader before its
                                // contents are read, so the reader's reference tracking knows the
                                // object under construction.
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                            // The number is captured now because TryReadFieldHeader compares each
                            // following header against it.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                // The do-while reads at least one string, since the current header
                                // already announced one. Then TryReadFieldHeader consumes the next
                                // header only when it carries the same field number. For 0x0A "a"
                                // 0x0A "b" 0x12 "x" the list ends as ["a", "b"], and the 0x12
                                // header is left for the outer loop.
                                list.Add(reader.ReadString());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            // The list is copied into an exact-size array that replaces keys
                            // outright. A second, separate run of field 1 later in the stream
                            // overwrites the first rather than appending to it.
                            string[] array = new string[list.Count];
                            list.CopyTo(array, 0);
                            if (array != null)
                            {
                                ((ProtobufDictionary<string, string>)message).keys = array;
                            }
                            break;
                        }
                    case 2:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.Core.GameContext.AppStringsMessage created = new Belsavel.Core.GameContext.AppStringsMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            // Values are gathered exactly like keys and stored into values on
                            // their own. Nothing here links a value to a key; only the positions
                            // in the two arrays do.
                            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadString());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            string[] array = new string[list.Count];
                            list.CopyTo(array, 0);
                            if (array != null)
                            {
                                ((ProtobufDictionary<string, string>)message).values = array;
                            }
                            break;
                        }
                    default:
                        {
                            // Unknown field numbers still create the message, so it exists even
                            // when only unrecognized fields arrive.
                            if ((object)message == null)
                            {
                                Belsavel.Core.GameContext.AppStringsMessage created = new Belsavel.Core.GameContext.AppStringsMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            // SkipField discards the whole field according to its wire type,
                            // including the body of a length-delimited one, so the next header is
                            // read from the right place.
                            reader.SkipField();
                            break;
                        }

                }
            }
            // This is reached when the payload had no fields at all, such as a zero-length
            // sub-item. The result is then a new, empty message rather than null.
            if ((object)message == null)
            {
                Belsavel.Core.GameContext.AppStringsMessage created = new Belsavel.Core.GameContext.AppStringsMessage();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                message = created;
            }

            ((ProtobufDictionary<string, string>)message).AfterProtobufDeserialize();
            // AfterProtobufDeserialize has run once, after every field, so it saw the final keys
            // and values arrays whatever order they came in.
            return message;
        }

        /// <summary>
        /// Uses the same string-to-string layout as the AppStringsMessage writer: field 1 keys,
        /// field 2 values, exact type only.
        /// </summary>
        private static void Write(Belsavel.CellBoard.CTAInfoMessage message, ProtoBuf.ProtoWriter writer)
        {
            ((ProtobufDictionary<string, string>)message).BeforeProtbufSerialize();
            if (message.GetType() != typeof(Belsavel.CellBoard.CTAInfoMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.CellBoard.CTAInfoMessage), message.GetType());
            }
            string[] keys = ((ProtobufDictionary<string, string>)message).keys;
            if (keys != null)
            {
                for (int index = 0; index < keys.Length; ++index)
                {
                    string key = keys[index];
                    if (key != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(key, writer);
                    }
                }
            }
            string[] values = ((ProtobufDictionary<string, string>)message).values;
            if (values != null)
            {
                for (int index = 0; index < values.Length; ++index)
                {
                    string value = values[index];
                    if (value != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(value, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors the AppStringsMessage reader field for field, differing only in the type it
        /// creates. The stream produced by the CTAInfoMessage Write above round-trips through it.
        /// </summary>
        private static CTAInfoMessage Read(CTAInfoMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.CellBoard.CTAInfoMessage created = new Belsavel.CellBoard.CTAInfoMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadString());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            string[] array = new string[list.Count];
                            list.CopyTo(array, 0);
                            // As in the other readers, a later, separate run of the same field
                            // replaces this array.
                            if (array != null)
                            {
                                ((ProtobufDictionary<string, string>)message).keys = array;
                            }
                            break;
                        }
                    case 2:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.CellBoard.CTAInfoMessage created = new Belsavel.CellBoard.CTAInfoMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadString());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            string[] array = new string[list.Count];
                            list.CopyTo(array, 0);
                            if (array != null)
                            {
                                ((ProtobufDictionary<string, string>)message).values = array;
                            }
                            break;
                        }
                    default:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.CellBoard.CTAInfoMessage created = new Belsavel.CellBoard.CTAInfoMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            reader.SkipField();
                            break;
                        }

                }
            }
            if ((object)message == null)
            {
                Belsavel.CellBoard.CTAInfoMessage created = new Belsavel.CellBoard.CTAInfoMessage();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                message = created;
            }

            ((ProtobufDictionary<string, string>)message).AfterProtobufDeserialize();
            return message;

        }

        /// <summary>
        /// Writes a map from string keys to ItemQuantityListMessage values. Keys use the same field
        /// 1 layout as the string maps; each value is a nested message.
        /// </summary>
        private static void Write(GrantsItemForIapMessage message, ProtoBuf.ProtoWriter writer)
        {
            ((ProtobufDictionary<string, Belsavel.Items.ItemQuantityListMessage>)message).BeforeProtbufSerialize();
            if (message.GetType() != typeof(Belsavel.CurrencyShop.GrantsItemForIapMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.CurrencyShop.GrantsItemForIapMessage), message.GetType());
            }
            string[] keys = ((ProtobufDictionary<string, Belsavel.Items.ItemQuantityListMessage>)message).keys;
            if (keys != null)
            {
                for (int index = 0; index < keys.Length; ++index)
                {
                    string key = keys[index];
                    if (key != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(key, writer);
                    }
                }
            }
            // Null ItemQuantityListMessage elements are skipped just as null keys are.
            Belsavel.Items.ItemQuantityListMessage[] values = ((ProtobufDictionary<string, Belsavel.Items.ItemQuantityListMessage>)message).values;
            if (values != null)
            {
                for (int index = 0; index < values.Length; ++index)
                {
                    Belsavel.Items.ItemQuantityListMessage value = values[index];
                    if (value != null)
                    {
                        // Field 2 uses the length-delimited wire type because a nested message is
                        // framed by its length. StartSubItem opens the frame, the
                        // ItemQuantityListMessage overload of Write fills it, and EndSubItem
                        // closes it with the same token, settling the length prefix. The three
                        // calls must stay paired and in this order.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)value, writer);
                        Write(value, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the string-keyed map of ItemQuantityListMessage values. Keys are read like the
        /// string maps above; values are read as framed nested messages.
        /// </summary>
        private static GrantsItemForIapMessage Read(GrantsItemForIapMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.CurrencyShop.GrantsItemForIapMessage created = new Belsavel.CurrencyShop.GrantsItemForIapMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadString());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            string[] array = new string[list.Count];
                            list.CopyTo(array, 0);
                            if (array != null)
                            {
                                ((ProtobufDictionary<string, Belsavel.Items.ItemQuantityListMessage>)message).keys = array;
                            }
                            break;
                        }
                    case 2:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.CurrencyShop.GrantsItemForIapMessage created = new Belsavel.CurrencyShop.GrantsItemForIapMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            // One nested message is collected per contiguous field 2 entry.
                            System.Collections.Generic.List<Belsavel.Items.ItemQuantityListMessage> list = new System.Collections.Generic.List<Belsavel.Items.ItemQuantityListMessage>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                // StartSubItem limits the reader to this entry's bytes. The nested
                                // Read is given null, so it builds a new ItemQuantityListMessage
                                // for each entry. EndSubItem then restores the outer limit before
                                // the next header is tried.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                Belsavel.Items.ItemQuantityListMessage item = Read((Belsavel.Items.ItemQuantityListMessage)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            Belsavel.Items.ItemQuantityListMessage[] array = new Belsavel.Items.ItemQuantityListMessage[list.Count];
                            list.CopyTo(array, 0);
                            if (array != null)
                            {
                                ((ProtobufDictionary<string, Belsavel.Items.ItemQuantityListMessage>)message).values = array;
                            }
                            break;
                        }
                    default:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.CurrencyShop.GrantsItemForIapMessage created = new Belsavel.CurrencyShop.GrantsItemForIapMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            reader.SkipField();
                            break;
                        }

                }
            }
            if ((object)message == null)
            {
                Belsavel.CurrencyShop.GrantsItemForIapMessage created = new Belsavel.CurrencyShop.GrantsItemForIapMessage();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                message = created;
            }

            ((ProtobufDictionary<string, Belsavel.Items.ItemQuantityListMessage>)message).AfterProtobufDeserialize();
            return message;

        }
        /// <summary>
        /// Writes a map from int keys to ItemGrantsAtThresholdMessage values. It also serves as the
        /// writer for each nested value of ItemGrantSchedulesMessage below.
        /// </summary>
        private static void Write(Belsavel.Items.ItemGrantScheduleMessage message, ProtoBuf.ProtoWriter writer)
        {
            ((ProtobufDictionary<int, Belsavel.Items.ItemGrantsAtThresholdMessage>)message).BeforeProtbufSerialize();
            if (message.GetType() != typeof(Belsavel.Items.ItemGrantScheduleMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Items.ItemGrantScheduleMessage), message.GetType());
            }
            int[] keys = ((ProtobufDictionary<int, Belsavel.Items.ItemGrantsAtThresholdMessage>)message).keys;
            if (keys != null)
            {
                for (int index = 0; index < keys.Length; ++index)
                {
                    // Int keys have no null check and are written unpacked, one Variant field per
                    // key. For keys [3, 300] the bytes are 0x08 0x03 0x08 0xAC 0x02: the tag is (1
                    // << 3) | 0 = 0x08, and 300 needs two varint bytes. A negative key is
                    // sign-extended and takes ten bytes.
                    int key = keys[index];
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(key, writer);
                }
            }
            Belsavel.Items.ItemGrantsAtThresholdMessage[] values = ((ProtobufDictionary<int, Belsavel.Items.ItemGrantsAtThresholdMessage>)message).values;
            if (values != null)
            {
                for (int index = 0; index < values.Length; ++index)
                {
                    Belsavel.Items.ItemGrantsAtThresholdMessage value = values[index];
                    // Null threshold messages are left out, while every int key is written, so the
                    // two written counts can differ.
                    if (value != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)value, writer);
                        Write(value, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the int-keyed schedule map. Keys may arrive either unpacked or packed; values are
        /// nested ItemGrantsAtThresholdMessage items.
        /// </summary>
        private static ItemGrantScheduleMessage Read(ItemGrantScheduleMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.Items.ItemGrantScheduleMessage created = new Belsavel.Items.ItemGrantScheduleMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                            // Both key encodings are accepted. A Variant wire type means each key
                            // has its own header, and contiguous headers are gathered as for
                            // strings. The String wire type means the keys come packed in one
                            // length-delimited block.
                            if (reader.WireType != ProtoBuf.WireType.String)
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
                                // In the packed form the sub-item bounds the block, and
                                // HasSubValue stays true while bytes remain in it. Each ReadInt32
                                // takes one varint. The block 0x0A 0x03 0x03 0xAC 0x02 yields keys
                                // [3, 300].
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    list.Add(reader.ReadInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                            // Whichever form was read, the keys array is replaced by this run
                            // alone.
                            int[] array = new int[list.Count];
                            list.CopyTo(array, 0);
                            if (array != null)
                            {
                                ((ProtobufDictionary<int, Belsavel.Items.ItemGrantsAtThresholdMessage>)message).keys = array;
                            }
                            break;
                        }
                    case 2:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.Items.ItemGrantScheduleMessage created = new Belsavel.Items.ItemGrantScheduleMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            System.Collections.Generic.List<Belsavel.Items.ItemGrantsAtThresholdMessage> list = new System.Collections.Generic.List<Belsavel.Items.ItemGrantsAtThresholdMessage>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each threshold entry is read into a new instance through its own
                                // Read overload, inside a sub-item frame.
                                Belsavel.Items.ItemGrantsAtThresholdMessage item = Read((Belsavel.Items.ItemGrantsAtThresholdMessage)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            Belsavel.Items.ItemGrantsAtThresholdMessage[] array = new Belsavel.Items.ItemGrantsAtThresholdMessage[list.Count];
                            list.CopyTo(array, 0);
                            if (array != null)
                            {
                                ((ProtobufDictionary<int, Belsavel.Items.ItemGrantsAtThresholdMessage>)message).values = array;
                            }
                            break;
                        }
                    default:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.Items.ItemGrantScheduleMessage created = new Belsavel.Items.ItemGrantScheduleMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            reader.SkipField();
                            break;
                        }

                }
            }
            if ((object)message == null)
            {
                Belsavel.Items.ItemGrantScheduleMessage created = new Belsavel.Items.ItemGrantScheduleMessage();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                message = created;
            }

            ((ProtobufDictionary<int, Belsavel.Items.ItemGrantsAtThresholdMessage>)message).AfterProtobufDeserialize();
            return message;

        }
        /// <summary>
        /// Writes a string-keyed map whose values are ItemGrantScheduleMessage. Each value is
        /// serialized by the int-keyed writer above, so one call nests two dictionary levels.
        /// </summary>
        private static void Write(ItemGrantSchedulesMessage message, ProtoBuf.ProtoWriter writer)
        {
            ((ProtobufDictionary<string, Belsavel.Items.ItemGrantScheduleMessage>)message).BeforeProtbufSerialize();
            if (message.GetType() != typeof(Belsavel.Items.ItemGrantSchedulesMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Items.ItemGrantSchedulesMessage), message.GetType());
            }
            string[] keys = ((ProtobufDictionary<string, Belsavel.Items.ItemGrantScheduleMessage>)message).keys;
            if (keys != null)
            {
                for (int index = 0; index < keys.Length; ++index)
                {
                    string key = keys[index];
                    if (key != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(key, writer);
                    }
                }
            }
            Belsavel.Items.ItemGrantScheduleMessage[] values = ((ProtobufDictionary<string, Belsavel.Items.ItemGrantScheduleMessage>)message).values;
            if (values != null)
            {
                for (int index = 0; index < values.Length; ++index)
                {
                    Belsavel.Items.ItemGrantScheduleMessage value = values[index];
                    if (value != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)value, writer);
                        // This resolves to the ItemGrantScheduleMessage overload, which runs that
                        // value's own BeforeProtbufSerialize and subtype check inside the
                        // sub-item.
                        Write(value, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the outer map of schedules. Each value recurses into the ItemGrantScheduleMessage
        /// reader, which in turn reads threshold messages.
        /// </summary>
        private static ItemGrantSchedulesMessage Read(ItemGrantSchedulesMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.Items.ItemGrantSchedulesMessage created = new Belsavel.Items.ItemGrantSchedulesMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadString());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            string[] array = new string[list.Count];
                            list.CopyTo(array, 0);
                            if (array != null)
                            {
                                ((ProtobufDictionary<string, Belsavel.Items.ItemGrantScheduleMessage>)message).keys = array;
                            }
                            break;
                        }
                    case 2:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.Items.ItemGrantSchedulesMessage created = new Belsavel.Items.ItemGrantSchedulesMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            System.Collections.Generic.List<Belsavel.Items.ItemGrantScheduleMessage> list = new System.Collections.Generic.List<Belsavel.Items.ItemGrantScheduleMessage>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Passing null makes the inner reader create a new schedule, and
                                // that schedule runs its own AfterProtobufDeserialize. This
                                // happens before the outer message's hook, which runs only after
                                // this loop ends.
                                Belsavel.Items.ItemGrantScheduleMessage item = Read((Belsavel.Items.ItemGrantScheduleMessage)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            Belsavel.Items.ItemGrantScheduleMessage[] array = new Belsavel.Items.ItemGrantScheduleMessage[list.Count];
                            list.CopyTo(array, 0);
                            if (array != null)
                            {
                                ((ProtobufDictionary<string, Belsavel.Items.ItemGrantScheduleMessage>)message).values = array;
                            }
                            break;
                        }
                    default:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.Items.ItemGrantSchedulesMessage created = new Belsavel.Items.ItemGrantSchedulesMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            reader.SkipField();
                            break;
                        }

                }
            }
            if ((object)message == null)
            {
                Belsavel.Items.ItemGrantSchedulesMessage created = new Belsavel.Items.ItemGrantSchedulesMessage();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                message = created;
            }

            ((ProtobufDictionary<string, Belsavel.Items.ItemGrantScheduleMessage>)message).AfterProtobufDeserialize();
            return message;
        }
        /// <summary>
        /// Writes a string-keyed map whose values are typed as object, so their concrete types are
        /// not fixed by this method.
        /// </summary>
        private static void Write(Belsavel.Levels.LevelsLeaderboardFriendMapMessage message, ProtoBuf.ProtoWriter writer)
        {
            ((ProtobufDictionary<string, object>)message).BeforeProtbufSerialize();
            if (message.GetType() != typeof(Belsavel.Levels.LevelsLeaderboardFriendMapMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Levels.LevelsLeaderboardFriendMapMessage), message.GetType());
            }
            string[] keys = ((ProtobufDictionary<string, object>)message).keys;
            if (keys != null)
            {
                for (int index = 0; index < keys.Length; ++index)
                {
                    string key = keys[index];
                    if (key != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(key, writer);
                    }
                }
            }
            // Only the null check is made on each value; how it is encoded depends on its runtime
            // type through WriteNetObject.
            object[] values = ((ProtobufDictionary<string, object>)message).values;
            if (values != null)
            {
                for (int index = 0; index < values.Length; ++index)
                {
                    object value = values[index];
                    if (value != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        // WriteNetObject with DynamicType stores type information alongside each
                        // value. The reader can then rebuild the value without knowing its type in
                        // advance.
                        ProtoBuf.BclHelpers.WriteNetObject(value, writer, -1, ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the string-keyed map of object values written by the method above.
        /// </summary>
        private static LevelsLeaderboardFriendMapMessage Read(LevelsLeaderboardFriendMapMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.Levels.LevelsLeaderboardFriendMapMessage created = new Belsavel.Levels.LevelsLeaderboardFriendMapMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadString());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            string[] array = new string[list.Count];
                            list.CopyTo(array, 0);
                            if (array != null)
                            {
                                ((ProtobufDictionary<string, object>)message).keys = array;
                            }
                            break;
                        }
                    case 2:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.Levels.LevelsLeaderboardFriendMapMessage created = new Belsavel.Levels.LevelsLeaderboardFriendMapMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                // ReadNetObject is given no existing value and no expected type,
                                // so with DynamicType it takes the type from the data
                                // WriteNetObject stored. The -1 matches the argument the writer
                                // passes.
                                list.Add(ProtoBuf.BclHelpers.ReadNetObject((object)null, reader, -1, (System.Type)null, ProtoBuf.BclHelpers.NetObjectOptions.DynamicType));
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            object[] array = new object[list.Count];
                            list.CopyTo(array, 0);
                            if (array != null)
                            {
                                ((ProtobufDictionary<string, object>)message).values = array;
                            }
                            break;
                        }
                    default:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.Levels.LevelsLeaderboardFriendMapMessage created = new Belsavel.Levels.LevelsLeaderboardFriendMapMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            reader.SkipField();
                            break;
                        }

                }
            }
            if ((object)message == null)
            {
                Belsavel.Levels.LevelsLeaderboardFriendMapMessage created = new Belsavel.Levels.LevelsLeaderboardFriendMapMessage();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                message = created;
            }

            ((ProtobufDictionary<string, object>)message).AfterProtobufDeserialize();
            return message;
        }
        /// <summary>
        /// Combines the int key layout of ItemGrantScheduleMessage with the object values of the
        /// friend map.
        /// </summary>
        private static void Write(Belsavel.Levels.LevelsLeaderboardLevelMapMessage message, ProtoBuf.ProtoWriter writer)
        {
            ((ProtobufDictionary<int, object>)message).BeforeProtbufSerialize();
            if (message.GetType() != typeof(Belsavel.Levels.LevelsLeaderboardLevelMapMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Levels.LevelsLeaderboardLevelMapMessage), message.GetType());
            }
            int[] keys = ((ProtobufDictionary<int, object>)message).keys;
            if (keys != null)
            {
                for (int index = 0; index < keys.Length; ++index)
                {
                    int key = keys[index];
                    // Each int key gets its own header even though the matching reader also
                    // accepts packed blocks.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(key, writer);
                }
            }
            object[] values = ((ProtobufDictionary<int, object>)message).values;
            if (values != null)
            {
                for (int index = 0; index < values.Length; ++index)
                {
                    object value = values[index];
                    if (value != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        // Object values use the same DynamicType encoding as the friend map, so
                        // both maps read their values the same way.
                        ProtoBuf.BclHelpers.WriteNetObject(value, writer, -1, ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the int-keyed map of object values. Keys take the unpacked or packed path, and
        /// each value is rebuilt from its stored type information.
        /// </summary>
        private static LevelsLeaderboardLevelMapMessage Read(LevelsLeaderboardLevelMapMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.Levels.LevelsLeaderboardLevelMapMessage created = new Belsavel.Levels.LevelsLeaderboardLevelMapMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                            if (reader.WireType != ProtoBuf.WireType.String)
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
                                // The packed block is read to its end inside the sub-item. An
                                // empty block adds no keys, yet still replaces keys with a
                                // zero-length array.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    list.Add(reader.ReadInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                            int[] array = new int[list.Count];
                            list.CopyTo(array, 0);
                            if (array != null)
                            {
                                ((ProtobufDictionary<int, object>)message).keys = array;
                            }
                            break;
                        }
                    case 2:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.Levels.LevelsLeaderboardLevelMapMessage created = new Belsavel.Levels.LevelsLeaderboardLevelMapMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                // Each object value is read with no type hint, as in the friend
                                // map reader.
                                list.Add(ProtoBuf.BclHelpers.ReadNetObject((object)null, reader, -1, (System.Type)null, ProtoBuf.BclHelpers.NetObjectOptions.DynamicType));
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            object[] array = new object[list.Count];
                            list.CopyTo(array, 0);
                            if (array != null)
                            {
                                ((ProtobufDictionary<int, object>)message).values = array;
                            }
                            break;
                        }
                    default:
                        {
                            if ((object)message == null)
                            {
                                Belsavel.Levels.LevelsLeaderboardLevelMapMessage created = new Belsavel.Levels.LevelsLeaderboardLevelMapMessage();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                message = created;
                            }
                            reader.SkipField();
                            break;
                        }

                }
            }
            if ((object)message == null)
            {
                Belsavel.Levels.LevelsLeaderboardLevelMapMessage created = new Belsavel.Levels.LevelsLeaderboardLevelMapMessage();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                message = created;
            }

            ((ProtobufDictionary<int, object>)message).AfterProtobufDeserialize();
            return message;
        }
        /// <summary>
        /// Writes string keys and nested PrefabPreloadInfoMessage values, using the same field 1
        /// and field 2 layout as the other maps here.
        /// </summary>
        private static void Write(Belsavel.Core.Initialization.PrefabPreloadMapMessage message, ProtoBuf.ProtoWriter writer)
        {
            ((ProtobufDictionary<string, Belsavel.Core.Initialization.PrefabPreloadInfoMessage>)message).BeforeProtbufSerialize();
            if (message.GetType() != typeof(Belsavel.Core.Initialization.PrefabPreloadMapMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.Initialization.PrefabPreloadMapMessage), message.GetType());
            }
            string[] keys = ((ProtobufDictionary<string, Belsavel.Core.Initialization.PrefabPreloadInfoMessage>)message).keys;
            if (keys != null)
            {
                for (int index = 0; index < keys.Length; ++index)
                {
                    string key = keys[index];
                    if (key != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(key, writer);
                    }
                }
            }
            Belsavel.Core.Initialization.PrefabPreloadInfoMessage[] values = ((ProtobufDictionary<string, Belsavel.Core.Initialization.PrefabPreloadInfoMessage>)message).values;
            if (values != null)
            {
                for (int index = 0; index < values.Length; ++index)
                {
                    Belsavel.Core.Initialization.PrefabPreloadInfoMessage value = values[index];
                    if (value != null)
                    {
                        // Each PrefabPreloadInfoMessage is framed as a sub-item and written by its
                        // own Write overload between StartSubItem and EndSubItem.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)value, writer);
                        Write(value, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
    }
}
