/*
 * Converts a group of game messages to and from the protobuf wire format using protobuf-net's
 * low-level ProtoReader and ProtoWriter, inside a partial TypeModel. Each message stores a
 * dictionary as two parallel arrays: keys in field 1 and values in field 2. Each Write runs the
 * message's pre-serialize hook, rejects subclasses, then writes every key and every value as a
 * separate field, wrapping nested messages in length-delimited sub-items handled by the matching
 * Write overload. Each Read loops over field headers until the reader reports the end of the
 * current message, creates the message on first need, gathers each run of same-numbered fields
 * into a list, stores it as an array, and finally runs the post-deserialize hook. Overloads are
 * picked by the static type of the argument, and nested Reads receive null so every element is a
 * new object.
 */
using ProtoBuf.Meta;
using Belsavel.Game;
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Rebuilds an UnlockedBabiesMessage from the reader: int keys from field 1,
        /// UserBabyMessage values from field 2, and any other field skipped. If message is null, an
        /// instance is created; if it is non-null, its arrays are replaced only for fields that
        /// appear in the stream. The result is always non-null, even for an empty stream, because
        /// of the check after the loop.
        /// </summary>
        private static Belsavel.Game.UnlockedBabiesMessage Read(Belsavel.Game.UnlockedBabiesMessage message, ProtoBuf.ProtoReader reader)
        {
            // Holds the field number of the header just read; 0 means the current message or
            // sub-item has ended.
            int field;
            // ReadFieldHeader returns 0 at the end of the stream or at the bound set by an
            // enclosing StartSubItem, so the same loop reads both top-level messages and nested
            // ones.
            while ((field = ((int)reader.ReadFieldHeader())) > 0)
                switch (field)
                {
                    // Field 1 holds the keys as int32 varints, either packed or one value per
                    // field.
                    case (int)1:
                        {
                            // The instance is created here rather than up front so an existing
                            // message passed in is reused. NoteObject registers the new object
                            // with the reader before its fields are filled.
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.UnlockedBabiesMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            List<int> list = new List<int>();
                            // Wire type String (length-delimited) means the sender packed every
                            // key into one field. Any other wire type means unpacked varints, one
                            // per header. Both forms are accepted so data from either kind of
                            // writer can be read.
                            if (reader.WireType == ProtoBuf.WireType.String)
                            {
                                // Limits the reader to the packed block's length. For example, the
                                // bytes 0A 02 05 07 give a 2-byte block that yields the keys 5 and
                                // 7.
                                var oldEnd = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // HasSubValue stays true while bytes remain inside the packed
                                // block and reports Variant as the wire type of each element.
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    list.Add(reader.ReadInt32());
                                }
                                // Restores the outer bound so the main loop continues after the
                                // packed block. Skipping this call would leave the reader limited
                                // to the block.
                                ProtoBuf.ProtoReader.EndSubItem(oldEnd, reader);
                            }
                            else
                            {
                                // The current field number is kept so TryReadFieldHeader consumes
                                // only directly following headers with the same number.
                                int fieldNumber = reader.FieldNumber;
                                // The do/while reads the value whose header the main loop already
                                // consumed, then keeps reading while the next header is also field
                                // 1. For 08 05 08 07 this gives [5, 7] with one pass through the
                                // switch.
                                do {
                                    list.Add(reader.ReadInt32());
                                } while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            // The list is copied into an exact-size array because the message
                            // field is an int[]. If field 1 appears again later, after other
                            // fields, a new array is built for that run and replaces this one.
                            int[] array = new int[list.Count];
                            list.CopyTo(array, (int)0);
                            // Assigns the freshly built array to keys. The null test always passes
                            // because the array was created just above.
                            array = array; if (((object)(array)) != ((object)(null))) message.keys = array;
                            break;
                        }
                    // Field 2 holds the values, each one a length-delimited UserBabyMessage. There
                    // is no packed form here, because only scalar fields can be packed.
                    case (int)2:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.UnlockedBabiesMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            // Collects the elements in wire order, which is also the order they
                            // pair with the keys by index.
                            List<Belsavel.Game.UserBabyMessage> list = new List<Belsavel.Game.UserBabyMessage>();
                            int fieldNumber = reader.FieldNumber;
                            do {
                                List<Belsavel.Game.UserBabyMessage> items = list;
                                // StartSubItem reads the element's length prefix and bounds the
                                // reader to it, so the nested Read stops at the element's end
                                // instead of consuming the rest of the outer message.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Passing null makes the UserBabyMessage overload create a new
                                // element instead of filling an existing one.
                                Belsavel.Game.UserBabyMessage item = Read((Belsavel.Game.UserBabyMessage)null, reader);
                                // The token returned by StartSubItem must be passed back here to
                                // restore the outer bound and continue with the next header.
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                items.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            Belsavel.Game.UserBabyMessage[] array = new Belsavel.Game.UserBabyMessage[list.Count];
                            list.CopyTo(array, (int)0);
                            // As with the keys, a later run of field 2 replaces the values stored
                            // from an earlier run rather than adding to them.
                            array = array; if (((object)(array)) != ((object)(null))) message.values = array;
                            break;
                        }
                    // Unknown field numbers are skipped whatever their wire type, so data with
                    // fields this code does not know about still loads.
                    default:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.UnlockedBabiesMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            // SkipField uses the wire type from the last header to decide how many
                            // bytes to discard.
                            reader.SkipField();
                            break;
                        }
                }
            // Covers a stream with no fields at all, which would otherwise leave message null.
            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.UnlockedBabiesMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
            // The post-deserialize hook runs exactly once, after all fields are stored, so it sees
            // both arrays in their final form.
            message.AfterProtobufDeserialize();
            return (UnlockedBabiesMessage)((object)(message));
        }
        /// <summary>
        /// Writes a WorldsMessage as repeated unpacked int keys in field 1 followed by
        /// MetaWorldMessage values in field 2. All keys are written before any value, whatever the
        /// pairing. Readers accept this because they match keys and values by index, not by
        /// position in the stream.
        /// </summary>
        private static void Write(Belsavel.Game.WorldsMessage message, ProtoBuf.ProtoWriter writer)
        {
            // The pre-serialize hook runs before the arrays are read, so any state it moves into
            // keys or values is included in the output.
            message.BeforeProtbufSerialize();
            // Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype
            // throw before anything is written, so no partial output is produced.
            if (((object)(((object)(message)).GetType())) != ((object)(typeof(Belsavel.Game.WorldsMessage)))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.WorldsMessage), ((object)(message)).GetType());
            // A null keys array writes nothing for field 1. On reading, keys is then left at
            // whatever the new instance holds.
            int[] keys = ((int[])message.keys);
            if (((object)(keys)) != ((object)(null)))
                foreach (int key in keys)
                {
                    // Each key gets its own header. Field 1 with wire type Variant encodes as the
                    // tag byte 8, so the keys [5, 7] are written as 08 05 08 07.
                    ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, writer);
                    // WriteInt32 writes negative values as 10-byte varints, while non-negative
                    // values below 128 take one byte.
                    ProtoBuf.ProtoWriter.WriteInt32(key, writer);
                }
            Belsavel.Game.MetaWorldMessage[] values = ((Belsavel.Game.MetaWorldMessage[])message.values);
            // A null values array writes nothing for field 2, leaving the reader with keys but no
            // values.
            if (((object)(values)) != ((object)(null)))
                foreach (Belsavel.Game.MetaWorldMessage value in values)
                {
                    // A null element is dropped instead of written. After a round trip the values
                    // array is one shorter, and later values move up one index relative to their
                    // keys.
                    if (((object)(value)) == ((object)(null))) continue;
                    // Field 2 with wire type String encodes as the tag byte 18 (0x12), followed by
                    // the length that EndSubItem settles.
                    ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-delimited block for the element. The token
                    // records where that block starts so its length can be written when it closes.
                    var token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                    // Resolves to the MetaWorldMessage overload of Write, which writes the
                    // element's own fields inside the open block.
                    Write(value, (ProtoWriter)writer);
                    // Closes the block and fixes its length prefix. Each StartSubItem must be
                    // matched by this call before the next header is written.
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
        /// <summary>
        /// Reverse of the Write above. It reads int keys in packed or unpacked form from field 1
        /// and MetaWorldMessage values from field 2, and returns a message that has gone through
        /// AfterProtobufDeserialize.
        /// </summary>
        private static Belsavel.Game.WorldsMessage Read(Belsavel.Game.WorldsMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = ((int)reader.ReadFieldHeader())) > 0)
                switch (field)
                {
                    case (int)1:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.WorldsMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            List<int> list = new List<int>();
                            // Keys written by the Write above arrive unpacked. The packed branch
                            // serves writers that pack repeated ints.
                            if (reader.WireType == ProtoBuf.WireType.String)
                            {
                                var oldEnd = ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    list.Add(reader.ReadInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(oldEnd, reader);
                            }
                            else
                            {
                                int fieldNumber = reader.FieldNumber;
                                do {
                                    list.Add(reader.ReadInt32());
                                } while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            int[] array = new int[list.Count];
                            list.CopyTo(array, (int)0);
                            array = array; if (((object)(array)) != ((object)(null))) message.keys = array;
                            break;
                        }
                    case (int)2:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.WorldsMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            // Each MetaWorldMessage element arrives as its own field-2 entry, so
                            // consecutive entries are collected here in one pass.
                            List<Belsavel.Game.MetaWorldMessage> list = new List<Belsavel.Game.MetaWorldMessage>();
                            int fieldNumber = reader.FieldNumber;
                            do {
                                List<Belsavel.Game.MetaWorldMessage> items = list;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // The nested Read loops until the sub-item bound set just above,
                                // then returns the finished element.
                                Belsavel.Game.MetaWorldMessage item = Read((Belsavel.Game.MetaWorldMessage)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                items.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            Belsavel.Game.MetaWorldMessage[] array = new Belsavel.Game.MetaWorldMessage[list.Count];
                            list.CopyTo(array, (int)0);
                            array = array; if (((object)(array)) != ((object)(null))) message.values = array;
                            break;
                        }
                    default:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.WorldsMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            // An unknown field does not stop the read; the loop goes on to the
                            // next header.
                            reader.SkipField();
                            break;
                        }
                }
            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.WorldsMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
            // Runs even when no known fields were present, so the hook must cope with null or
            // default keys and values.
            message.AfterProtobufDeserialize();
            return (WorldsMessage)((object)(message));
        }
        /// <summary>
        /// Writes a GlassDescriptorToIntDictionaryMessage, the mirror of WorldsMessage: the keys
        /// are nested GlassDescriptorMessage objects in field 1 and the values are int varints in
        /// field 2.
        /// </summary>
        private static void Write(Belsavel.Game.GlassDescriptorToIntDictionaryMessage message, ProtoBuf.ProtoWriter writer)
        {
            message.BeforeProtbufSerialize();
            // Subclasses of GlassDescriptorToIntDictionaryMessage are rejected here before any key
            // is written.
            if (((object)(((object)(message)).GetType())) != ((object)(typeof(Belsavel.Game.GlassDescriptorToIntDictionaryMessage)))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.GlassDescriptorToIntDictionaryMessage), ((object)(message)).GetType());
            Belsavel.Game.GlassDescriptorMessage[] keys = ((Belsavel.Game.GlassDescriptorMessage[])message.keys);
            if (((object)(keys)) != ((object)(null)))
                foreach (Belsavel.Game.GlassDescriptorMessage key in keys)
                {
                    // A null descriptor key is skipped, so after reading back each value after it
                    // is paired with the key one index higher than before.
                    if (((object)(key)) == ((object)(null))) continue;
                    // The keys are messages here, so field 1 uses wire type String, giving the tag
                    // byte 10 (0x0A) instead of 8.
                    ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(key, writer);
                    // Resolves to the GlassDescriptorMessage overload, which writes the
                    // descriptor's fields inside the sub-item opened above.
                    Write(key, (ProtoWriter)writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            int[] values = ((int[])message.values);
            if (((object)(values)) != ((object)(null)))
                foreach (int value in values)
                {
                    // Field 2 with wire type Variant encodes as the tag byte 16 (0x10) before each
                    // int value.
                    ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(value, writer);
                }
        }
        /// <summary>
        /// Reads a GlassDescriptorToIntDictionaryMessage: nested descriptors from field 1 and int
        /// values from field 2, accepting the values packed or unpacked.
        /// </summary>
        private static Belsavel.Game.GlassDescriptorToIntDictionaryMessage Read(Belsavel.Game.GlassDescriptorToIntDictionaryMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = ((int)reader.ReadFieldHeader())) > 0)
                switch (field)
                {
                    case (int)1:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.GlassDescriptorToIntDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            // Field 1 here holds messages, so it has no packed branch; each header
                            // introduces one length-delimited descriptor.
                            List<Belsavel.Game.GlassDescriptorMessage> list = new List<Belsavel.Game.GlassDescriptorMessage>();
                            int fieldNumber = reader.FieldNumber;
                            do {
                                List<Belsavel.Game.GlassDescriptorMessage> items = list;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // A fresh descriptor is built for each entry because null is
                                // passed as the target.
                                Belsavel.Game.GlassDescriptorMessage item = Read((Belsavel.Game.GlassDescriptorMessage)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                items.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            Belsavel.Game.GlassDescriptorMessage[] array = new Belsavel.Game.GlassDescriptorMessage[list.Count];
                            list.CopyTo(array, (int)0);
                            array = array; if (((object)(array)) != ((object)(null))) message.keys = array;
                            break;
                        }
                    case (int)2:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.GlassDescriptorToIntDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            List<int> list = new List<int>();
                            // Packed detection now applies to field 2, because here the values are
                            // the scalar side of the dictionary.
                            if (reader.WireType == ProtoBuf.WireType.String)
                            {
                                var oldEnd = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Reads varints until the packed block's bytes run out. An empty
                                // block yields an empty values array, not null.
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    list.Add(reader.ReadInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(oldEnd, reader);
                            }
                            else
                            {
                                // The unpacked form reads each field-2 varint directly after its
                                // own header.
                                int fieldNumber = reader.FieldNumber;
                                do {
                                    list.Add(reader.ReadInt32());
                                } while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            int[] array = new int[list.Count];
                            list.CopyTo(array, (int)0);
                            // Replaces values with the array built from this run.
                            array = array; if (((object)(array)) != ((object)(null))) message.values = array;
                            break;
                        }
                    default:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.GlassDescriptorToIntDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            reader.SkipField();
                            break;
                        }
                }
            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.GlassDescriptorToIntDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
            // The hook runs once after all fields have been read.
            message.AfterProtobufDeserialize();
            return (GlassDescriptorToIntDictionaryMessage)((object)(message));
        }
        /// <summary>
        /// Writes a RecipeAmountToIntDictionaryMessage with RecipeAmountMessage keys in field 1 as
        /// sub-items and int values in field 2, following the same layout as the descriptor
        /// dictionary above.
        /// </summary>
        private static void Write(Belsavel.Game.RecipeAmountToIntDictionaryMessage message, ProtoBuf.ProtoWriter writer)
        {
            message.BeforeProtbufSerialize();
            // The exact-type check again stops any subclass from being written through this
            // overload.
            if (((object)(((object)(message)).GetType())) != ((object)(typeof(Belsavel.Game.RecipeAmountToIntDictionaryMessage)))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.RecipeAmountToIntDictionaryMessage), ((object)(message)).GetType());
            Belsavel.Game.RecipeAmountMessage[] keys = ((Belsavel.Game.RecipeAmountMessage[])message.keys);
            if (((object)(keys)) != ((object)(null)))
                foreach (Belsavel.Game.RecipeAmountMessage key in keys)
                {
                    // Null recipe keys are dropped silently. The values array is still written in
                    // full, so a null key shifts the pairing for every later entry.
                    if (((object)(key)) == ((object)(null))) continue;
                    ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(key, writer);
                    // Resolves to the RecipeAmountMessage overload, which fills the open
                    // length-delimited block.
                    Write(key, (ProtoWriter)writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            int[] values = ((int[])message.values);
            if (((object)(values)) != ((object)(null)))
                foreach (int value in values)
                {
                    // Each int value gets its own field-2 header, so the values are never written
                    // in packed form.
                    ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(value, writer);
                }
        }
        /// <summary>
        /// Reads a RecipeAmountToIntDictionaryMessage: RecipeAmountMessage keys from field 1 and
        /// int values from field 2 in either packed or unpacked form.
        /// </summary>
        private static Belsavel.Game.RecipeAmountToIntDictionaryMessage Read(Belsavel.Game.RecipeAmountToIntDictionaryMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = ((int)reader.ReadFieldHeader())) > 0)
                switch (field)
                {
                    case (int)1:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.RecipeAmountToIntDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            List<Belsavel.Game.RecipeAmountMessage> list = new List<Belsavel.Game.RecipeAmountMessage>();
                            int fieldNumber = reader.FieldNumber;
                            do {
                                List<Belsavel.Game.RecipeAmountMessage> items = list;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // The nested Read stops at the bound set by StartSubItem, so each
                                // key consumes exactly its own bytes.
                                Belsavel.Game.RecipeAmountMessage item = Read((Belsavel.Game.RecipeAmountMessage)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                items.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            Belsavel.Game.RecipeAmountMessage[] array = new Belsavel.Game.RecipeAmountMessage[list.Count];
                            list.CopyTo(array, (int)0);
                            array = array; if (((object)(array)) != ((object)(null))) message.keys = array;
                            break;
                        }
                    case (int)2:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.RecipeAmountToIntDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            List<int> list = new List<int>();
                            // A length-delimited field 2 means a packed run of ints; any other
                            // wire type means a single varint.
                            if (reader.WireType == ProtoBuf.WireType.String)
                            {
                                var oldEnd = ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    list.Add(reader.ReadInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(oldEnd, reader);
                            }
                            else
                            {
                                int fieldNumber = reader.FieldNumber;
                                do {
                                    list.Add(reader.ReadInt32());
                                } while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            int[] array = new int[list.Count];
                            list.CopyTo(array, (int)0);
                            array = array; if (((object)(array)) != ((object)(null))) message.values = array;
                            break;
                        }
                    default:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.RecipeAmountToIntDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            // An unknown field is discarded without changing keys or values.
                            reader.SkipField();
                            break;
                        }
                }
            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.RecipeAmountToIntDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
            // The message is complete here; the hook runs once, after every field has been read.
            message.AfterProtobufDeserialize();
            return (RecipeAmountToIntDictionaryMessage)((object)(message));
        }
        /// <summary>
        /// Writes a TileAttributeDictionaryMessage whose keys (AppTileMessage) and values
        /// (TileAttributeMessage) are both nested messages, each written as a length-delimited
        /// sub-item in field 1 and field 2.
        /// </summary>
        private static void Write(Belsavel.Game.TileAttributeDictionaryMessage message, ProtoBuf.ProtoWriter writer)
        {
            message.BeforeProtbufSerialize();
            // Subclasses are rejected before any tile key is written.
            if (((object)(((object)(message)).GetType())) != ((object)(typeof(Belsavel.Game.TileAttributeDictionaryMessage)))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.TileAttributeDictionaryMessage), ((object)(message)).GetType());
            Belsavel.Game.AppTileMessage[] keys = ((Belsavel.Game.AppTileMessage[])message.keys);
            if (((object)(keys)) != ((object)(null)))
                foreach (Belsavel.Game.AppTileMessage key in keys)
                {
                    // A null tile key is dropped independently of the values, so the two arrays
                    // can come back with different lengths.
                    if (((object)(key)) == ((object)(null))) continue;
                    ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(key, writer);
                    // Resolves to the AppTileMessage overload, which writes the tile's fields
                    // inside the sub-item.
                    Write(key, (global::ProtoBuf.ProtoWriter)writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            Belsavel.Game.TileAttributeMessage[] values = ((Belsavel.Game.TileAttributeMessage[])message.values);
            if (((object)(values)) != ((object)(null)))
                foreach (Belsavel.Game.TileAttributeMessage value in values)
                {
                    // Null attribute values are skipped the same way, independently of the keys.
                    if (((object)(value)) == ((object)(null))) continue;
                    ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                    // Resolves to the TileAttributeMessage overload for the nested value.
                    Write(value, (global::ProtoBuf.ProtoWriter)writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
        /// <summary>
        /// Reads a TileAttributeDictionaryMessage. Both fields are message lists, so neither field
        /// has a packed branch.
        /// </summary>
        private static Belsavel.Game.TileAttributeDictionaryMessage Read(Belsavel.Game.TileAttributeDictionaryMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = ((int)reader.ReadFieldHeader())) > 0)
                switch (field)
                {
                    case (int)1:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.TileAttributeDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            List<Belsavel.Game.AppTileMessage> list = new List<Belsavel.Game.AppTileMessage>();
                            int fieldNumber = reader.FieldNumber;
                            do {
                                List<Belsavel.Game.AppTileMessage> items = list;
                                global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each AppTileMessage is read as a new object within the bound of
                                // its own sub-item.
                                Belsavel.Game.AppTileMessage item = Read((Belsavel.Game.AppTileMessage)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                items.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            Belsavel.Game.AppTileMessage[] array = new Belsavel.Game.AppTileMessage[list.Count];
                            list.CopyTo(array, (int)0);
                            array = array; if (((object)(array)) != ((object)(null))) message.keys = array;
                            break;
                        }
                    case (int)2:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.TileAttributeDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            List<Belsavel.Game.TileAttributeMessage> list = new List<Belsavel.Game.TileAttributeMessage>();
                            int fieldNumber = reader.FieldNumber;
                            do {
                                List<Belsavel.Game.TileAttributeMessage> items = list;
                                global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each TileAttributeMessage is read the same way, within its own
                                // sub-item.
                                Belsavel.Game.TileAttributeMessage item = Read((Belsavel.Game.TileAttributeMessage)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                items.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            Belsavel.Game.TileAttributeMessage[] array = new Belsavel.Game.TileAttributeMessage[list.Count];
                            list.CopyTo(array, (int)0);
                            array = array; if (((object)(array)) != ((object)(null))) message.values = array;
                            break;
                        }
                    default:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.TileAttributeDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            reader.SkipField();
                            break;
                        }
                }
            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.TileAttributeDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
            // The hook runs once, after both arrays are in place.
            message.AfterProtobufDeserialize();
            return (TileAttributeDictionaryMessage)((object)(message));
        }
        /// <summary>
        /// Writes a TutorialDictionaryMessage with int keys in field 1 and untyped object values in
        /// field 2. The values go through BclHelpers so that each one's runtime type travels with
        /// it.
        /// </summary>
        private static void Write(Belsavel.Game.TutorialDictionaryMessage message, ProtoBuf.ProtoWriter writer)
        {
            message.BeforeProtbufSerialize();
            // Subclasses are rejected before the tutorial keys are written.
            if (((object)(((object)(message)).GetType())) != ((object)(typeof(Belsavel.Game.TutorialDictionaryMessage)))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.TutorialDictionaryMessage), ((object)(message)).GetType());
            int[] keys = ((int[])message.keys);
            if (((object)(keys)) != ((object)(null)))
                foreach (int key in keys)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, writer);
                    // Each key is written as its own field-1 varint, unpacked.
                    ProtoBuf.ProtoWriter.WriteInt32(key, writer);
                }
            // The values are typed only as object, so no overload can be chosen by static type;
            // each element's type is resolved when it is written.
            object[] values = ((object[])message.values);
            if (((object)(values)) != ((object)(null)))
                foreach (object value in values)
                {
                    // Null values are dropped, which shifts their pairing with the keys on read
                    // just as in the other dictionaries.
                    if (((object)(value)) == ((object)(null))) continue;
                    ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, ProtoBuf.WireType.String, writer);
                    // The DynamicType option writes type information next to the value so that
                    // ReadNetObject can rebuild an instance of the same type without being told
                    // it.
                    ProtoBuf.BclHelpers.WriteNetObject(value, writer, -1, ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
                }
        }
        /// <summary>
        /// Reads a TutorialDictionaryMessage: int keys in packed or unpacked form from field 1, and
        /// from field 2 dynamically typed objects whose types come from the stream.
        /// </summary>
        private static Belsavel.Game.TutorialDictionaryMessage Read(Belsavel.Game.TutorialDictionaryMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = ((int)reader.ReadFieldHeader())) > 0)
                switch (field)
                {
                    case (int)1:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.TutorialDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            List<int> list = new List<int>();
                            if (reader.WireType == ProtoBuf.WireType.String)
                            {
                                var oldEnd = ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    list.Add(reader.ReadInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(oldEnd, reader);
                            }
                            else
                            {
                                int fieldNumber = reader.FieldNumber;
                                do {
                                    list.Add(reader.ReadInt32());
                                } while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            int[] array = new int[list.Count];
                            list.CopyTo(array, (int)0);
                            array = array; if (((object)(array)) != ((object)(null))) message.keys = array;
                            break;
                        }
                    case (int)2:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.TutorialDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            // The list is of object because each field-2 entry can hold a
                            // different runtime type.
                            List<object> list = new List<object>();
                            int fieldNumber = reader.FieldNumber;
                            // Called with a null type and the DynamicType option, so the element
                            // type is taken from the stream data written by WriteNetObject. The
                            // same option must be used on both sides.
                            do list.Add((object)ProtoBuf.BclHelpers.ReadNetObject(null, reader, -1, null, ProtoBuf.BclHelpers.NetObjectOptions.DynamicType));
                            while (reader.TryReadFieldHeader(fieldNumber));
                            object[] array = new object[list.Count];
                            list.CopyTo(array, (int)0);
                            // Replaces values with the objects read in this run.
                            array = array; if (((object)(array)) != ((object)(null))) message.values = array;
                            break;
                        }
                    default:
                        {
                            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.TutorialDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
                            // An unknown field is skipped without changing keys or values.
                            reader.SkipField();
                            break;
                        }
                }
            if (((object)(message)) == ((object)(null))) { message = new Belsavel.Game.TutorialDictionaryMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
            // The hook runs once, after the typed keys and untyped values are both stored.
            message.AfterProtobufDeserialize();
            return (TutorialDictionaryMessage)((object)(message));
        }

        /// <summary>
        /// Writes a WorldMapVignetteDictionaryMessage as unpacked int keys in field 1, then
        /// WorldMapVignetteMessage values as sub-items in field 2, in the same layout as
        /// WorldsMessage.
        /// </summary>
        private static void Write(Belsavel.Game.WorldMapVignetteDictionaryMessage message, ProtoBuf.ProtoWriter writer)
        { 
            message.BeforeProtbufSerialize();
            // Subclasses are rejected before any vignette key is written.
            if (((object)(((object)(message)).GetType())) != ((object)(typeof(Belsavel.Game.WorldMapVignetteDictionaryMessage)))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.WorldMapVignetteDictionaryMessage), ((object)(message)).GetType());
            int[] keys = ((int[])message.keys);
            if (((object)(keys)) != ((object)(null)))
                foreach (int key in keys)
                {
                    // Each key gets its own field-1 header with tag byte 8, so three keys produce
                    // three headers.
                    ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(key, writer);
                } Belsavel.Game.WorldMapVignetteMessage[] values = ((Belsavel.Game.WorldMapVignetteMessage[])message.values);
            // The values array is read after the key loop; a null array writes no field-2 entries
            // at all.
            if (((object)(values)) != ((object)(null)))
                foreach (Belsavel.Game.WorldMapVignetteMessage value in values)
                {
                    // A null vignette is skipped, so later vignettes pair with earlier keys once
                    // read back.
                    if (((object)(value)) == ((object)(null))) continue;
                    ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                    // Resolves to the WorldMapVignetteMessage overload, which writes the
                    // vignette's fields inside the length-delimited block.
                    Write(value, (global::ProtoBuf.ProtoWriter)writer);
                    // Closes the block and settles its length prefix before the next value's
                    // header is written.
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
    }
}
